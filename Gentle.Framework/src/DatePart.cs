namespace Gentle.Framework
{
	/// <summary>
    /// Datapart enums for function DateAdd
	/// </summary>
	public enum DatePart
	{
        /// <summary>
        /// 移动时间的年份
        /// </summary>
		Year,
        /// <summary>
        /// 月
        /// </summary>
		Month,
        /// <summary>
        /// 天
        /// </summary>
		Day,
        /// <summary>
        /// 小时
        /// </summary>
		Hour,
        /// <summary>
        /// 分
        /// </summary>
		Minute,
        /// <summary>
        /// 秒
        /// </summary>
		Second
	}
}
