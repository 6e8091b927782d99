// Multiplayer_gameplay: the match against the computer, and the online match as far as the Photon
// stand-in's one client reaches.
using System.Linq;
using UnityEngine;
using Xunit;

public class MultiplayerTests : GameTest
{
	/// <summary>Room 1 (entry fee 100) on the room page: the match scene loads and Photon connects.</summary>
	static void EnterRoom()
	{
		Do("tap MenuManager.GameModeSel 7");
		Do("tap multiplayerTweenNew.miltiplayerBtnClick 1");
		Do("wait 1");
	}

	static MultiplayerLevelComplete Result { get { return MultiplayerLevelComplete.myScript; } }

	[Fact]
	public void ComputerMatchLostThenRematchWon()
	{
		EnterRoom();
		Assert.True(BasketMultiPlayerManager.Instance.SearchingPage.activeSelf);
		Do("wait 8");
		Assert.True(BasketMultiPlayerManager.AiMatch_bool && !PhotonNetwork.connected && !BasketMultiPlayerManager.Instance.SearchingPage.activeSelf);
		var level = new[] { BasketMultiPlayerManager.easy, BasketMultiPlayerManager.medium_diff, BasketMultiPlayerManager.Hard_diff };
		Assert.Single(level, true);
		Do("wait 1.2");
		// The computer's throw: the exact goal force -3, off by its difficulty's spread.
		var ball = Engine.Objects.Last(g => g.name == "AiPlayerBall" && g.activeInHierarchy);
		float z = (Quaternion.Inverse(ball.transform.rotation) * ball.GetComponent<Rigidbody>().velocity).z;
		Assert.InRange(z, -3.0701f, -2.9299f);
		if (!level[0]) Assert.InRange(z, -3.0201f, -2.9799f);
		Do("contact AiPlayerBall HoopTrigger1");
		Do("contact AiPlayerBall HoopTrigger2");
		Assert.Equal("3", ScoreManager.myScript._oppenentTextScore.text);
		Do("wait 65");
		Assert.Equal("You Lost", Result.youWonText.text);
		Assert.Equal(900, Xp);

		string opponent = BasketMultiPlayerManager._mopName;
		Random.InitState(0); // the computer's answer: accepted
		Do("tap MultiplayerLevelComplete.Rematch_ai");
		Do("wait 5.5");
		Assert.False(Result.gamepage.activeSelf);
		Assert.True(BasketMultiPlayerManager.AiMatch_bool);
		Assert.Equal(opponent, BasketMultiPlayerManager.Instance._moPtext.text);
		Assert.Equal(level, new[] { BasketMultiPlayerManager.easy, BasketMultiPlayerManager.medium_diff, BasketMultiPlayerManager.Hard_diff });
		Do("swipe 500 200 500 900");
		Do("wait 1");
		Do("contact HoopTrigger1");
		Do("contact HoopTrigger2");
		Do("wait 65");
		Assert.Equal("You Won", Result.youWonText.text);
		Assert.Equal(1100, Xp);

		Do("tap GameManager.homeBtnClicked_Multiplayer");
		Do("wait 1");
		Assert.True(multiplayerTweenNew.myScript.gameObject.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}

	[Fact]
	public void OwnRoomReceivesRpcsHomeDisconnectsAndRematchSearchesAgain()
	{
		EnterRoom();
		Assert.True(PhotonNetwork.inRoom && PhotonNetwork.isMasterClient);
		Assert.Equal(1, PhotonNetwork.room.customProperties["rumnum"]);
		Do("rpc SetToIntegerRPC_CreateDetails Mike US UnitedStates 3");
		Do("rpc SetToIntegerRPC_CreateScore 7");
		Do("rpc SetToIntegerRPC_Createrematchask _ask");
		Assert.Equal("Mike", BasketMultiPlayerManager.Instance._moPtext.text);
		Assert.Equal("7", ScoreManager.myScript._oppenentTextScore.text);
		Assert.True(Result.remacthPop.activeSelf);
		// The master's court reaches this client too and starts the race on it; nobody else is in the
		// room, so the race ends as the opponent's leaving.
		Do("tap OnNetworkReceiver.RequestToMethod 2");
		Assert.True(GameManager.myScript.Courts[1].activeSelf && !GameManager.myScript.Courts[0].activeSelf);
		Do("wait 5");
		Assert.Equal("You Won", Result.youWonText.text);
		Assert.Equal(1100, Xp);
		Assert.Equal(3, BasketMultiPlayerManager.Instance.opponentImgIndex);

		Do("tap GameManager.homeBtnClicked_Multiplayer");
		Do("wait 1");
		EnterRoom();
		Assert.True(PhotonNetwork.inRoom);
		Do("tap GameManager.homeBtnClicked_Multiplayer");
		Assert.False(PhotonNetwork.connected);

		// The other player accepts a rematch: the room is left and a new search starts; nobody joins
		// its room, so the computer plays, and with no basket on either side the race is a draw.
		Do("wait 1");
		EnterRoom();
		var searching = BasketMultiPlayerManager.Instance.SearchingPage;
		Do("rpc SetToIntegerRPC_Createrematchask _accepted");
		Do("wait 1.5");
		Assert.NotSame(searching, BasketMultiPlayerManager.Instance.SearchingPage);
		Assert.True(BasketMultiPlayerManager.Instance.SearchingPage.activeSelf && PhotonNetwork.inRoom);
		Do("wait 73");
		Assert.Equal("Draw", Result.youWonText.text);
		Assert.True(Result.matchDrawImg.activeSelf && !Result.youWonImg.activeSelf && !Result.youLostImg.activeSelf);
		Assert.Empty(Engine.Exceptions);
	}
}
