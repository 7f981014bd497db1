/*
 * Holds one email search's filter, sort and paging choices, serialized as XML for application
 * settings, and lets callers tell whether two such objects select the same emails. Forms and
 * settings code write the PascalCase fields, while the store's search reads them through the
 * snake_case properties.
 */
using System;
using System.Configuration;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml;
namespace EmailParser
{
    [SettingsSerializeAs(SettingsSerializeAs.Xml)]
    public class EmailWhereCondition
    {
        public enum WhereCondition
        {
            None,
            SenderAddressContains,
            SubjectContains,
            EmailBodyContains,
            EmailBodyHTMLContains,
            ProcessingResultContains
        }

        public enum TimePeriod
        {
            None,
            Today,
            Last7Days,
            Last30Days,
            Between
        }

        public enum SortOrder
        {
            None,
            Ascending,
            Descending
        }

        public int AccountId = 0;
        public TimePeriod Period = TimePeriod.None;
        public WhereCondition Condition = WhereCondition.None;
        public DateTime StartDate = ML.W();
        public DateTime EndDate = ML.W();

        public string ConditionText = "";
        public SortOrder PrimarySortOrder = SortOrder.Descending;
        public SortOrder SecondarySortOrder = SortOrder.None;
        public SortOrder TertiarySortOrder = SortOrder.None;
        public bool ConditionEnabled = false;
        public bool PeriodEnabled = false;
        /// <summary>
        /// IsSameFilter does not compare PageNumber, PageSize or TotalCount, so two pages of one
        /// filter still count as the same filter.
        /// </summary>
        public int PageNumber = 0;
        public int PageSize = 0;
        /// <summary>
        /// TotalCount has no initializer, so it starts at 0 like the paging fields above it.
        /// </summary>
        public int TotalCount;

        public EmailWhereCondition()
        {
        }

        // The names the store's search (EmailSourceBase.SearchEmails) reads. The search applies the
        // last enabled sort of condition, period, email, so email takes the primary sort order.
        public bool time_period_enabled => PeriodEnabled;
        public TimePeriod time_period => Period;
        public DateTime time_period_from => StartDate;
        public DateTime time_period_to => EndDate;
        public bool wherecondition_enabled => ConditionEnabled;
        public WhereCondition wherecondition => Condition;
        public string wherecondition_value => ConditionText;
        public SortOrder wherecondition_sortby_is_enabled => TertiarySortOrder;
        public SortOrder timeperiod_sortby_is_enabled => SecondarySortOrder;
        public SortOrder email_sortby_is_enabled => PrimarySortOrder;

        /// <summary>
        /// Returns true only when account, effective period, effective condition, both dates,
        /// condition text and all three sort orders match; a null argument gives false. A period or
        /// condition counts as None whenever its enabled flag is off, so PeriodEnabled false with
        /// Period Today equals PeriodEnabled true with Period None.
        /// </summary>
        public bool IsSameFilter(EmailWhereCondition other)
        {
            if (other == null)
                return false;

            if (other.AccountId != this.AccountId)
                return false;

            TimePeriod wther;
            if ((other.PeriodEnabled == false) || (other.Period == TimePeriod.None))  wther = TimePeriod.None;
            else wther = other.Period;

            TimePeriod wthis;
            if ((PeriodEnabled == false) || (Period == TimePeriod.None)) wthis = TimePeriod.None;
            else wthis = Period;

            if (wther != wthis) return false;

            WhereCondition swher;
            if ((other.ConditionEnabled == false) || (other.Condition == WhereCondition.None))  swher = WhereCondition.None;
            else swher = other.Condition;

            WhereCondition swhis;
            if ((ConditionEnabled == false) || (Condition == WhereCondition.None)) swhis = WhereCondition.None;
            else swhis = this.Condition;

            if (swher != swhis) return false;


            // Dates, condition text and sort orders are compared as stored even when their period
            // or condition is disabled, so differing hidden dates still make the filters differ.
            if (other.EndDate != this.EndDate)
                return false;

            if (other.StartDate != this.StartDate)
                return false;

            if (other.ConditionText != this.ConditionText)
                return false;

            if (other.PrimarySortOrder != this.PrimarySortOrder)
                return false;

            if (other.SecondarySortOrder != this.SecondarySortOrder)
                return false;

            if (other.TertiarySortOrder != this.TertiarySortOrder)
                return false;

            return true;
        }

    }
}
