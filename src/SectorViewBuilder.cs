/*
 * Instantiates sector view prefabs under the SectorsView object and places them on a hex grid in
 * local coordinates. Initialize reads half the width and half the height of the regular prefab's
 * background. It must run before any Create call, which also needs the parent transform it stores.
 * Each new view starts at the local origin, and the overload with a parent and direction then
 * moves it next to that parent. All views sit at z = -1.
 */
using UnityEngine;

public class SectorViewBuilder : MonoBehaviour
{
    [SerializeField] private SectorView sectorPrefab;
    [SerializeField] private SectorView villagePrefab;

    private float r;
    private float R;//размеры детали для правильного позиционирования на сетке

    private SectorsView sectors;

    /// <summary>
    /// An increasing suffix added to the names of views made through the parent-and-direction
    /// overload only.
    /// </summary>
    private int num;

    public void Initialize(SectorsView sectors)
    {
        SectorViewBG bg = sectorPrefab.GetBG();
        // The village prefab is placed with the regular prefab's measurements.
        r = bg.GetWidth() / 2f;
        R = bg.GetHeight() / 2f;
        this.sectors = sectors;
    }

    public SectorView CreateVillageView()
    {
        SectorView sectorView = Instantiate(villagePrefab);
        StartSetupSector(sectorView);
        return sectorView;
    }

    public SectorView CreateSectorView()
    {
        SectorView sectorView = Instantiate(sectorPrefab);
        StartSetupSector(sectorView);
        return sectorView;
    }
    
    /// <summary>
    /// Начальная настройка позиции сектора на сцене
    /// </summary>
    /// <param name="sector"></param>
    private void StartSetupSector(SectorView sector)
    {
        sector.Initialize();
        sector.transform.parent = sectors.transform;
        LocateZeroPosition(sector);
    }

    /// <summary>
    /// Расположение нулевого сектора
    /// </summary>
    /// <param name="sector"></param>
    private void LocateZeroPosition(SectorView sector)
    {
        sector.transform.localPosition = new Vector3(0, 0, -1f);
    }

    public SectorView CreateSectorView(SectorView parent, int direction)
    {
        SectorView goChild = CreateSectorView();
        LocateNeigbor(parent, goChild, direction);
        goChild.name += num.ToString();
        num++;
        return goChild;
    }

    /// <summary>
    /// Расположение другого сектора относительно нулевого
    /// </summary>
    /// <param name="goParent"></param>
    /// <param name="goChild"></param>
    /// <param name="direction"></param>
    private void LocateNeigbor(SectorView goParent, SectorView goChild, int direction)
    {
        Vector3 pos = new Vector3(0, 0, -1f);

        float k = 2;
        float h = 1.5f;

        // Directions 0 to 5 run clockwise from upper right. Side neighbours lie a full width 2r
        // away, and diagonal ones lie half a width across and 1.5R up or down, which is three
        // quarters of the tile height. Example: with r = 1 and R = 1.2, direction 0 from (0, 0)
        // gives (1, 1.8) and direction 4 gives (-2, 0).
        switch (direction)
        {
            case 0:
                pos.x = goParent.transform.localPosition.x + r;
                pos.y = goParent.transform.localPosition.y + h * R;
                break;
            case 1:
                pos.x = goParent.transform.localPosition.x + k * r;
                pos.y = goParent.transform.localPosition.y;
                break;
            case 2:
                pos.x = goParent.transform.localPosition.x + r;
                pos.y = goParent.transform.localPosition.y - h * R;
                break;
            case 3:
                pos.x = goParent.transform.localPosition.x - r;
                pos.y = goParent.transform.localPosition.y - h * R;
                break;
            case 4:
                pos.x = goParent.transform.localPosition.x - k * r;
                pos.y = goParent.transform.localPosition.y;
                break;
            case 5:
                pos.x = goParent.transform.localPosition.x - r;
                pos.y = goParent.transform.localPosition.y + h * R;
                break;
            // Any other direction puts the child at the origin.
            default:
                pos.x = 0;
                pos.y = 0;
                break;
        }
        goChild.transform.localPosition = pos;
    }

}
