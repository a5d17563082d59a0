/*
 * Holds a set of check settings as plain read-write properties: an amount, five per-level counts,
 * a strict-control flag, a limit count, an audit level and a lowest operator level. The only
 * derived member is IsStrictControlValue. It turns the strict flag into one of three string codes,
 * and the non-strict code depends on the running application's version.
 */
namespace SysSetting
{
    public class CheckConfigInfo
    {
        /// <summary>
        /// Returned by IsStrictControlValue whenever IsStrictControl is true, whatever the
        /// application version.
        /// </summary>
        public const string StrictControlValue = "1";
        /// <summary>
        /// Returned only when IsStrictControl is false and the application version is
        /// ConstructionAccount.
        /// </summary>
        public const string NotStrictControlValueSeldarel = "0";
        /// <summary>
        /// Returned when IsStrictControl is false under any other application version.
        /// </summary>
        public const string NotStrictControlValue = "2";
        /// <summary>
        /// Backing fields start at 0 or false, so a new instance is non-strict with a zero amount
        /// and zero counts until it is set.
        /// </summary>
        private double _Amount;

        private int _Level1Count;
        private int _Level2Count;
        private int _Level3Count;
        private int _Level4Count;
        private int _Level5Count;
        private bool _IsStrictControl;

        /// <summary>
        /// No range checks are made here or in the setters below; any int, including a negative
        /// one, is stored as given.
        /// </summary>
        private int _LimitTimes;
        private int _Audit;
        private int _LowestOperatorLevel;

        /// <summary>
        /// 凭证金额
        /// </summary>
        public double Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }

        /// <summary>
        /// 一级科目数量
        /// </summary>
        public int Level1Count
        {
            get { return _Level1Count; }
            set { _Level1Count = value; }
        }

        /// <summary>
        /// 二级科目数量
        /// </summary>
        public int Level2Count
        {
            get { return _Level2Count; }
            set { _Level2Count = value; }
        }
        /// <summary>
        /// 三级科目数量
        /// </summary>
        public int Level3Count
        {
            get { return _Level3Count; }
            set { _Level3Count = value; }
        }
        /// <summary>
        /// 四级科目数量
        /// </summary>
        public int Level4Count
        {
            get { return _Level4Count; }
            set { _Level4Count = value; }
        }
        /// <summary>
        /// 五级科目数量
        /// </summary>
        public int Level5Count
        {
            get { return _Level5Count; }
            set { _Level5Count = value; }
        }
        /// <summary>
        /// 是否采用严格控制凭证设置的科目数量和限定金额 
        /// </summary>
        public bool IsStrictControl
        {
            get { return _IsStrictControl; }
            set { _IsStrictControl = value; }
        }
        /// <summary>
        /// 是否采用严格控制凭证设置的科目数量和限定金额 
        /// </summary>
        public string IsStrictControlValue
        {
            get
            {
                // The version is read on every get, not cached. Example: IsStrictControl true
                // gives "1" without checking the version; false under ConstructionAccount gives
                // "0"; false under any other version gives "2".
                if (this.IsStrictControl)
                    return StrictControlValue;
                else if (CLPubFunction.CSPubFuntion.AppVersion == CLPubFunction.AppVersion.ConstructionAccount)
                    return NotStrictControlValueSeldarel;
                else 
                    return NotStrictControlValue;
            }
        }
        /// <summary>
        /// 取消修改和删除次数
        /// </summary>
        public int LimitTimes
        {
            get { return _LimitTimes; }
            set { _LimitTimes = value; }
        }
        /// <summary>
        /// 凭证审核最低级别
        /// </summary>
        public int Audit
        {
            get { return _Audit; }
            set { _Audit = value; }
        }
        /// <summary>
        /// 允许经办的最低级别
        /// </summary>
        public int LowestOperatorLevel
        {
            get { return _LowestOperatorLevel; }
            set { _LowestOperatorLevel = value; }
        }
    }
}
