using UnityEngine;
using Xunit;

public class RulesTests : GameTest
{
	[Fact]
	public void XpIsAddedAndDeductedInPlayerPrefs()
	{
		int before = Xp;
		MyGamePrefs.AddXp(500);
		Assert.Equal(before + 500, Xp);
		MyGamePrefs.DeductXp(200);
		Assert.Equal(before + 300, Xp);
	}
}
