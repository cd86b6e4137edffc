using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ComponentTests : Game
{
	static string State(string name)
	{
		Transform t = Find(name).transform;
		return t.position + " " + t.eulerAngles + " " + t.localScale + " " + Find(name).GetComponent<tk2dSprite>().color;
	}

	[Fact]
	public void EffectsMoveTurnScaleOrBlinkTheirObjects()
	{
		Player.Start(5);
		string[] effects =
		{
			"ArrowEffect", "BlinkEffect", "ButtonEffect", "CloudEffect", "CloudMovement",
			"DhakanEffect angle=90 speed=180 time=0.5 targetObject=RoomCleaningScene postActionName=onTap",
			"RandomMovement maxHeight=1 maxWidth=1 minHeight=-1 minWidth=-1", "insectsMovement",
			"RotatoryEffect angle=45 time=0.5 speed=90 Delay=0.2 angleAxis=z", "TitleEffect time=1 rotation=30 rotation_speed=30",
			"dropFallingEffect finalx=1 finaly=-3 initialx=1 initialy=3 time=2", "footballEffect", "moveIndication x=0.5", "punchScaleEffect",
		};
		string still = State("Splash");
		List<string> names = new List<string> { "Splash" };
		foreach (string effect in effects)
		{
			names.Add(effect.Split(' ')[0] + "Object");
			Play("add " + names[names.Count - 1] + " " + effect);
		}
		Play("add shaker Shaky shakyX=0.3 time=1");
		HashSet<string> moved = new HashSet<string>();
		for (int frame = 0; frame < 18; frame++)
		{
			Play("wait 0.0334");
			foreach (string name in names) if (State(name) != still) moved.Add(name);
		}
		Assert.Equal(names.Count, moved.Count);
		Assert.Equal(90f, Find("DhakanEffectObject").transform.eulerAngles.z, 2);
		Play("wait 1");
		Assert.Equal(-3.41f, At("toolBar").x, 2);
		Assert.Equal(0f, Find("RotatoryEffectObject").transform.eulerAngles.z, 2);
	}

	[Fact]
	public void DragHelpersFollowTheTouch()
	{
		Player.Start(5);
		Vector3 held = Vector3.zero;
		Play("add toy Drag", "add roller Scroller", "add btn Dialogbtn");
		Find("toy").GetComponent<Drag>().ActionMoveEvent += () => held = At("toy");
		Play("drag toy 2 2 5");
		Assert.Equal(new Vector3(2f, 2f, 0f), held);
		Assert.Equal(Vector3.zero, At("toy"));
		Play("drag roller 3 1 5", "drag roller 9 1 5");
		Assert.Equal(new Vector3(3f, 0f, 0f), At("roller"));
		int pressed = 0, released = 0;
		Find("btn").GetComponent<Dialogbtn>().TouchDown_Click_Event += () => pressed++;
		Find("btn").GetComponent<Dialogbtn>().TouchDown_Click_Event_with_int_params += n => released++;
		Play("drag btn 0 0 2", "drag btn 3 0 2");
		Assert.Equal(1, pressed);
		Assert.Equal(1, released);

		Play("add tool DragAlphaDEC minX=-1 minY=-1 maxX=1 maxY=1 spr=spot sound=snd stars=fx targetObject=RoomCleaningScene actionName=onTap");
		Play("drag tool 0.5 0.5 100");
		Assert.Equal(0.5f, Find("spot").GetComponent<tk2dSprite>().color.a, 2);
		Assert.True(Find("snd").audio.isPlaying);
		Play("drag tool 0.5 0.5 110", "wait 0.5");
		Assert.True(Find("fx").particleSystem.isPlaying);
		Assert.False(Find("snd").audio.isPlaying);
		Assert.Equal(-3.41f, At("toolBar").x, 2);

		Play("add brush DragAlphaDECMultiHalf rectSpr=tip spr8=dust8 spr9=dust9 decreasingVal=0.1", "drag brush 3 3 5");
		Assert.Equal(0.5f, Find("dust8").GetComponent<tk2dSprite>().color.a, 2);
		Assert.Equal(0.5f, Find("dust9").GetComponent<tk2dSprite>().color.a, 2);
	}

	[Fact]
	public void UtilsUnlockAndScaleAndTheMaskGoesOnlyOnTheFace()
	{
		Player.Open(data);
		Utils.unlockAll();
		foreach (string item in new[] { "pfc_unlock_flavor", "pfc_unlock_candies_mold", "pfc_unlock_sticks", "CHECK_TOPPINGS_15_LOCKED", "CHECK_CANDIES_10_LOCKED", "CHECK_FUN_6_LOCKED" })
			Assert.False(PlayerPrefsX.GetBool(item, true));
		tk2dSprite sprite = Find("palette").GetComponent<tk2dSprite>();
		Utils.setSpriteColor(sprite, 9);
		Assert.Equal(new Color(227f / 255, 55f / 255, 36f / 255), sprite.color);
		Assert.Equal(400f, Utils.getX(240), 3);
		Assert.Equal(240f, Utils.getY(400), 3);
		Assert.Equal(800f, Utils.percX(480), 3);
		Assert.Equal(480f, Utils.percY(800), 3);

		Player.Start(7);
		FSCMainScript main = Find("FSCMainScript").GetComponent<FSCMainScript>();
		main.AddMask(3f, 0f);
		Assert.False(Find("EatSound").audio.isPlaying);
		main.AddMask(0.5f, 1f);
		Assert.Equal(new Vector3(0.5f, 1f, 0f), At("DepthMask(Clone)"));
		Assert.True(Find("EatSound").audio.isPlaying);
	}
}
