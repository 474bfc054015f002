/*
 * Serializable enum naming a billing carrier; values number from zero.
 */
using System;

[Serializable]
public enum BillingSystemCarrier
{
    /// <summary>
    /// Zero, so an unset field reads as this.
    /// </summary>
    BSC_NONE,
    BSC_CHINA_MOBILE,   // 中国移动
    BSC_CHINA_UNICOM,
    BSC_CHINA_TELECOM,
    BSC_CHINA_CT189,
    BSC_3_NET,
}
