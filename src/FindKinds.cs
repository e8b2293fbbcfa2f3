public enum FindKinds
{
    /// <summary>
    /// Only the first eleven kinds carry explicit numbers; from Pickax on, each value is the
    /// previous one plus one, so Pickax is 11 and Board is 15. None is not at the end, so any code
    /// that treats it as a count or an upper bound would skip every kind declared after it. New
    /// kinds belong at the end, because inserting or removing one renumbers everything that follows
    /// it.
    /// </summary>
    Acorn = 0, // Желудь
    Water = 1, // Вода
    Blueberry = 2, // Черника
    BlueberryJam = 3, // Джем из черники
    Cowberry = 4, // Брусника
    CowberryJam = 5, // Джем из брусники
    Fish = 6, // Рыба
    SeaBuckthorn = 7, // Облепиха
    SeaBuckthornJam = 8, // Джем из облепихи
    GoldenNecklace = 9, // Зологое герданье
    GoldenNecklaceWithSapphire = 10, // Зологое герданье  с сапфиром
    Pickax, // Кирка
    FishingRod, // Удочка
    StoneAxe, // Каменный топор
    Torch, // Факел
    Board, // Доска
    GoldBar, // Золотой слиток
    Garbage, // Мусор
    GoldenCoin, // Золотая монета
    IronBar, // Железный слиток
    Rope, // Верёвка
    PotionAttack, // Зелье атаки
    PotionDefend, // Зелье защиты
    PotionHealth, // Зелье здоровья
    Quartz, // Кварц
    GoldenOre, // Золотая руда
    Grass, // Трава
    IronOre, // Железная руда
    Flower, // Цветок
    Root, // Корни
    Sapphire, // Сапфир
    Spice, // Приправа
    Stone, // Камень
    Wood, // Дерево
    Bow, // Лук деревянный
    Cudgel, // Дубинка
    ShieldSapphire, // Щит сапфировый
    SwordSaphire, // Меч сапфировый
    ShieldSteel, // Щит стальной
    SwordSteel, // Меч стальной
    ShieldWooden, // Щит деревянный
    Pearl,// Жемчуг
    /// <summary>
    /// None falls in the middle at 44, with about thirty real kinds after it.
    /// </summary>
    None, // Ничего
    Glass, // Стекло
    Loupe, // Лупа
    Boots,// Ботинки
    Sand,// Песок
    BowSaphire,// Сапфировый лук
    Book,// Магическая книга
    WinterSpiderCoat,// Шуба зимнего паука
    SpiderBlood,// Кровь зимнего паука
    InkOfEternity, // Чернила вечности
    FireIce,
    QuartzBomb,
    Ice,
    Candy,
    IceBerry,
    SpyGlass,
    Question,
    Sling,
    StoneOfHealing,
    Scroll,
    TreeSeed,
    Crossbow,
    SunStone,
    MagicWand,
    SunMagigWand,
    QuartzAxe,
    Trap,
    Armor,
    Mace,
    PrincessArmor,
    TorchCrystal
}
