/// <summary>
/// Dialog 24, Winterella's anger: every living troll whose house is open freezes in an ice
/// cocoon, as when a troll steps on frozen ground (TrollWalkerView.Froze): no power and no
/// actions until the next turn thaws it.
/// </summary>
public class MSL24Freeze : IMessageScript {
    public MSL24Freeze() {
    }

    public override void Do() {
        TrollsManager trolls = TrollsManager.Instance;
        bool isAnyFrozen = Freeze(trolls.finder);
        isAnyFrozen = Freeze(trolls.warrior) || isAnyFrozen;
        isAnyFrozen = Freeze(trolls.scout) || isAnyFrozen;
        isAnyFrozen = Freeze(trolls.princess) || isAnyFrozen;
        if (isAnyFrozen) {
            SoundManager.Instance.Play(Sounds.Web);
        }
    }

    private static bool Freeze(ITroll troll) {
        if (troll == null || troll.parameters.isDead || !troll.building.isOn) {
            return false;
        }
        ScreenManager.Instance.mapScreen.CloseActionsIfSelected(troll);
        troll.parameters.Froze();
        troll.UpdateView();
        troll.walker.UpdateVisivilityAfterSetup();
        return true;
    }
}
