/// <summary>
/// Does nothing except open the village screen.
/// </summary>
public class MSLJustShowVillage : IMessageScript {
	public MSLJustShowVillage() {
	}

	public override void Do() {
		ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen);
	}
}
