using UnityEngine;

public enum LevelTargetActions
{
    /// <summary>
    /// Only ResearchSector is numbered explicitly; every other action counts on from 0 in
    /// declaration order. Inserting an action above the end therefore renumbers every action below
    /// it, so new actions go after TakeCrystal.
    /// </summary>
    ResearchSector = 0, // Исследовать зону, объект
    GoToSector,         // Идти в заданную зону, подойти к объекту 
    EndTurn,             // Конец хода
    BuildingCompleted,
    TakeRes,          //Взять ресурс
    StoneAxeCreated,   //Создать каменный топор
    EnemyDestroed,    // Уничтожить противника
    Attack,           //Атаковать в бою
    DenDestroed,      //Уничтожить берлогу
    CaughtInWeb,      //Попасть в паучью паутину
    WishIsSaticfied,   //Выполнить желание царевны
    Tame,              //Приручить противника
    CreateSaphireBow,  //Создать сапфировый лук
    TalkWithTrader,    //Частом с торговцем
    SpawnEnemiesFromScript,
    ChopLogs,
    QuestFinished,
    NextMission,
    PutFindToGriblerInventory, // Положить предмет грибоводу
    Poison,               // Атаковать врага ядом
    AttackWinterella,      //Атаковать Зимерелу (специфичный минибосс)
    PeasantDead,           //Убить крестьянина (уроне за событие)
    PeasantCameToVillage,  //Крестьянин дошёл до свагов и столкнулся с царевной
    TakeBook,              //Взять магическую книгу
    Trap,//захватить жучка в ловушку
    ChangeSector,// Переместиться в сектор
    TalkWitWizard,// Поговорить с магом
    SatisfyWizard, // Дать магу магическую книгу
    TakeSeed, // Выкопать зерно дерева
    StormDestroyed,
    TakeCrystal,// Взять кристалл
    None,
}
