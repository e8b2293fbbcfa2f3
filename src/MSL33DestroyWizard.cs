using System.Collections.Generic;

/// <summary>
/// Dialog 32 (named 33): the evil wizard leaves the map. He is not beaten by the trolls, so his
/// going is not reported to the level as a foe destroyed.
/// </summary>
public class MSL33DestroyWizard : IMessageScriptMap {
    public MSL33DestroyWizard() {
    }

    public override void Do() {
        List<Enemy> wizards = GetEnemies(EnemyKinds.WizardEvil);
        foreach (Enemy wizard in wizards) {
            Sector sector = wizard.walker.sector;
            MapManager.Instance.walkersManager.GetEnemyManager().DestroyEnemy(wizard);
            sector.UpdateView();
        }
    }
}
