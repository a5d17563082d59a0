/*
 * Holds only the transaction code it was constructed with.
 */
namespace TransStrategy
{
    /// <summary>
    /// 交易策略：只记录其交易码
    /// </summary>
    public class TransStrategyClass
    {
        public string TransCode;

        public TransStrategyClass(string transCode)
        {
            TransCode = transCode;
        }
    }
}
