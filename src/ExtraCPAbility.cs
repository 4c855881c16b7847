// the points bought from the store in battle (the big map's stage unlock is point 6)
public enum ExtraCPAbility
{
	ColdTimeHalf = 1,
	DoubleGold = 2,
	BuyGold = 3,
	UnLockGoldMode = 4,
}
