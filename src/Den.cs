/*
 * Lets a den on the map act as an enemy lair. Initialize must run first: it builds DenProperties,
 * wires the sibling DenWalker and the serialized creator, and only then can Setup copy the sDen
 * data. Each turn a living den passes the continuation to the creator.
 */
using UnityEngine;

public class Den : MonoBehaviour
{
    [SerializeField] private DenEnemyCreator enemyCreator;

    public DenProperties properties { get; private set; }
    public DenWalker walker { get; private set; }

    public void Initialize()
    {
        properties = new DenProperties(this);
        walker = GetComponent<DenWalker>();
        walker.Initialize(this);
        enemyCreator.Initialize(this);
    }

    public void Setup(sDen strDen)
    {
        properties.Setup(strDen);
        walker.UpdateView();
    }

    public void Hurt(int hurt)
    {
        properties.Hurt(hurt);
    }

    public void UpdateView()
    {
        walker.UpdateView();
    }

    public void ProcessTurn(System.Action ActionAfterTurn)
    {
        if (!properties.IsDead())
        {
            enemyCreator.ProcessTurn(ActionAfterTurn);
        }
        else
        {
            ActionAfterTurn();
        }
    }
}
