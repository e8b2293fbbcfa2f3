public enum FindTypes
{
    /// <summary>
    /// Values are implicit from 0, with NONE last at 8.
    /// </summary>
    FOOD, // Еда, вода

    RESOURCE, // Ресурсы

    WEAPON, // Оружие (Клинки, луки)

    MATERIALS, // Для крафта (Умеет крафтить)

    INSTRUMENT, // Инструменты для добычи ресурсов

    POTION, // Зельеварение

    ATTIRES, // Наряды

    PEARL,// Жемчуг

    NONE
}
