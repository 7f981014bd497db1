/*
 * Event arguments that carry a byte array in Data and a bool in BoolResult, which handlers may set
 * and which starts as false.
 */
using System;

namespace EmailParser.UI
{
    class ParameterPassedArgs : EventArgs
    {
        byte[] param;
        bool boolReturn = false;
        public byte[] Data
        {
            get
            {
                return param;
            }

            set
            {
                param = value;
            }
        }

        public bool BoolResult
        {
            get
            {
                return boolReturn;
            }

            set
            {
                boolReturn = value;
            }
        }
    }
}
