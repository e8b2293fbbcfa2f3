/// <summary>
/// Dialog 22: the peasants this level's goal asks for come on the map (peasants are walkers of the
/// enemies' manager), as many as are still to be brought to the village, the male and female in
/// turn. The level's foes come from Level22Setup after the dialog, so none are made here. Running
/// it again adds only those still missing.
/// </summary>
public class MSL22SpawnEnemies : IMessageScriptMap {
    public MSL22SpawnEnemies() {
    }

    public override void Do() {
        Level level = LevelManager.Instance.curLevel;
        int stillNeeded = level.GetSavedGriblersNeeded() - level.GetSavedGriblers();
        for (int i = 0; i < stillNeeded; i++) {
            LevelMapHelper.RefillPeasants(stillNeeded);
        }
    }
}
