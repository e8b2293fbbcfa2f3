/*
 * Builds the first quest's ten scenes and starts or restarts it: StartQuest resets the attributes
 * and every scene, creates a fresh player, then opens the intro.
 */
using System.Collections.Generic;
using UnityEngine;

public class TQQuest1: TQQuest
{
	public TQQuest1 ()
	{
	}

	public override void Initialize()
	{
		this.scenes = new Dictionary<TQSceneKinds, TQScene> ();
		this.scenes.Add (TQSceneKinds.q1s0_intro, new TQ_Q1S0_intro ());
		this.scenes.Add (TQSceneKinds.q1s1_torture, new TQ_Q1S1_torture ());
		this.scenes.Add (TQSceneKinds.q1s2_guard, new TQ_Q1S2_guard ());
		this.scenes.Add (TQSceneKinds.q1s3_prison_inside , new TQ_Q1S3_prison_inside ());
		this.scenes.Add (TQSceneKinds.q1s4_prison_inside_leader, new TQ_Q1S4_prison_inside_leader ());
		this.scenes.Add (TQSceneKinds.q1s5_prison_outside, new TQ_Q1S5_prison_outside ());
		this.scenes.Add (TQSceneKinds.q1s6_tonnel, new TQ_Q1S6_tonnel ());
		this.scenes.Add (TQSceneKinds.q1s7_bookworm, new TQ_Q1S7_bookworm ());
		this.scenes.Add (TQSceneKinds.q1s8_final, new TQ_Q1S8_final ());
		this.scenes.Add (TQSceneKinds.q1s_death, new TQ_Q1S_Death ());
		// Scenes must be registered before base.Initialize, because Reset loops over them.
		base.Initialize ();
	}

	public override void StartQuest()
	{
		base.StartQuest ();
		this.Reset ();
		// Runs after Reset and before OpenScreen, so a restart from the death scene gets a new
		// player, which the scenes read when they list their actions.
		this.SetupPlayer ();
		this.OpenScreen (TQSceneKinds.q1s0_intro);
	}

	protected override void SetupPlayer ()
	{
		TQPlayerProps player_props = new TQPlayerProps (TQPlayerKinds.Scout, 1, 0);
		TQPlayerInv player_inv = new TQPlayerInv ();
		this.player = new TQPlayerLogic (player_props, player_inv);
	}
}
