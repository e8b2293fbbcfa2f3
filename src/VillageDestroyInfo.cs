/*
 * Fills an attack-result panel. If the result lists destroyed buildings, it shows the first one's
 * name and sprite with a crushed message; otherwise it blanks the name and sprite and shows a
 * no-building message. Open and Close only toggle the object.
 */
using UnityEngine;
using UnityEngine.UI;

public class VillageDestroyInfo : MonoBehaviour
{
    AttackResult attackResult;
    Building building;

    [SerializeField]
    Text buildingName;
    [SerializeField]
    Text description;
    [SerializeField]
    SpriteRenderer buildingImage;

    public void Initialize()
    {
    }

    public void Setup(AttackResult attackResult)
    {
        this.attackResult = attackResult;
        if (attackResult.destroyedBuildings.Count > 0)
        {
            // Only the first destroyed building is shown, even if several were crushed.
            building = attackResult.destroyedBuildings[0];
            SetupDestroyedBuilding();
        }
        else
        {
            SetupNothingToDestroy();
        }
    }

    void SetupDestroyedBuilding()
    {
        buildingName.text = building.GetName();
        description.text = LSM.S(LocalStrings.MESSAGE_AttackVillageBuildingCrushed);
        buildingImage.sprite = building.buildingView.GetSprite();
    }

    void SetupNothingToDestroy()
    {
        // Clearing these keeps a previous building from lingering when the panel is reused.
        buildingName.text = string.Empty;
        description.text = LSM.S(LocalStrings.MESSAGE_AttackVillageNoBuildingForCrush);
        buildingImage.sprite = null;
    }

    public void Open()
    {
        gameObject.SetActive(true);
    }

    public void Close()
    {
        gameObject.SetActive(false);
    }
}
