/*
 * Heals a living, wounded enemy by its regeneration value, capped at its missing health, and shows
 * a health pop-up unless its sector is fogged.
 */
using UnityEngine;

public static class EnemyRegenerationProcessor
{
    public static void Process(Enemy enemy)
    {
        if(enemy.properties.health > 0 && enemy.properties.health < enemy.properties.healthMax)
        {
            int healthDiff = GetRegenerationPoints(enemy.properties.regeneration, enemy.properties.health, enemy.properties.healthMax);
            enemy.properties.Cure(healthDiff);
            enemy.UpdateView();
            if(!enemy.walker.sector.walkPlace.IsFog())
            {
                enemy.walker.ShowMovingMessage(PopUpMessageType.Health, healthDiff, 0.3f);
            }
        }
    }
    
    private static int GetRegenerationPoints(int regMax, int health, int healthMax)
    {
        int max = healthMax - health;
        // For example, health 8 of 10 with regeneration 5 heals 2.
        return Mathf.Min(max, regMax);
    }
}
