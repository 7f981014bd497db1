/*
 * Reads and updates license state by building a new A.OD on each call and giving it the
 * application key and A.RD.Y before reading or changing it. J sorts the state into
 * before_evaluating, evaluation, expired or registered. D returns OD's FS value, and S builds a
 * display string from J's state. B applies a license string only when OD reports ZK equal to AE.Y,
 * and Y applies a fixed string from VG.W. The lower-case members only forward to these methods,
 * and Refresh stores J's result in U.
 */
namespace A {
    public static class LB {
        public static LB.LicenseStatusEnum U;
        /// <summary>
        /// Fetched once when the class initializes and assigned to UE of every OD created here.
        /// </summary>
        private static string applicationKey = VG.W(81179);
        public static void Y() {
            A.OD license = new A.OD();
            license.UE = LB.applicationKey;
            license.HP = A.RD.Y;
            license.CB = A.VG.W(80893);
            license.UB();
            license.GK();
       }
        /// <param name="licenseString">License string</param>
        public static bool B(string licenseString) {
            A.OD license = new A.OD();
            license.UE = LB.applicationKey;
            license.HP = A.RD.Y;
            license.CB = licenseString;
            // UB and GK run only when ZK equals AE.Y; otherwise neither is called and false is
            // returned.
            if (license.ZK == A.AE.Y) {
                license.UB();
                license.GK();
                return true;
            }
            return false;
        }
        public static string S() {
            A.OD license = new A.OD();
            license.UE = LB.applicationKey;
            license.HP = A.RD.Y;
            if (!license.IK()) {
                return A.VG.W(81071);
            }
            switch (A.LB.J()) {
            case LB.LicenseStatusEnum.evaluation: return A.OI.W(A.VG.W(81106), D(), A.VG.W(81131));
            case LB.LicenseStatusEnum.expired: return A.VG.W(81152);
            case LB.LicenseStatusEnum.registered: return license.CD;
            default: return license.CD;
            }
        }
        public static int D() {
            A.OD license = new A.OD();
            license.UE = LB.applicationKey;
            license.HP = A.RD.Y;
            if (!license.IK()) {
                return 0;
            }
            return license.FS;
        }
        public static LB.LicenseStatusEnum J() {
            A.OD license = new A.OD();
            license.UE = LB.applicationKey;
            license.HP = A.RD.Y;
            if (!license.IK()) {
                return LB.LicenseStatusEnum.before_evaluating;
            }
            if (license.ZK == A.AE.Y) {
                // Evaluation needs FS from 1 to 29. Any other FS counts as registered while ZK
                // equals AE.Y: FS 12 gives evaluation, and FS 0 or 45 gives registered.
                if (license.FS < 30) {
                    if (license.FS > 0) {
                        license.GK();
                        return LB.LicenseStatusEnum.evaluation;
                    }
                }
                return LB.LicenseStatusEnum.registered;
            }
            return LB.LicenseStatusEnum.expired;
        }
        public static LB.LicenseStatusEnum status() => J();
        public static int evaluation_days_left() => D();
        public static string serial_number() => S();
        public static void Refresh() => U = J();
        public static bool Validate(string licenseString) => B(licenseString);
        public enum LicenseStatusEnum {
            before_evaluating,
            first_run = before_evaluating,
            evaluation,
            expired,
            registered,
        }
    }
}
