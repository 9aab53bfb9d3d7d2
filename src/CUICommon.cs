/// <summary>
/// Shared UI enums.
/// </summary>
public static class CUICommon
{
	/// <summary>
	/// Rows of CCharactersInfo.m_nLevelUpValue: the speed and damping bonuses, and the coins a
	/// level-up returns.
	/// </summary>
	public enum Item { SPEED = 0, DAMPING = 1, UNLOCK = 2 }
}
