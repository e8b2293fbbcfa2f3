/*
 * Runs a building's market. On every level change it rebuilds the goods: it creates one find for
 * each of the first n offer kinds, with n growing with the building level. It then gives the
 * dialog page both the full required-kind list and the created finds. Save data goes through the
 * dialog in both directions via one reused lMarketOffer.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuildingMarketLogic : IBuildingRoom
{
    [SerializeField] private BuildingMarketPage dialog;
    [SerializeField] private FindKinds[] marketOffers;
    
    //---SaveStructures---
    private lMarketOffer lMarketOffer = new lMarketOffer();


	public void Initialize(Building building){
		this.building=building;
	}

    //---Level---//
    public override void ProcessLevelChange()
    {
        ResetGoods();
    }
    //---Market---
    public void ResetGoods()
    {
        List<Find> offers = new List<Find>();
        int n = GetGoodsCount();
        for (int i = 0; i < n; i++)
        {
            offers.Add(FindsManager.Instance.CreateFind(marketOffers[i]));
        }
        // The dialog gets the whole marketOffers array as required kinds, but only n created
        // finds.
        dialog.SetupRequFinds(marketOffers);
        dialog.SetupAvailableFinds(offers);
    }
    public void Clear()
    {
        dialog.Clear();
    }

    private int GetGoodsCount()
    {
        // Level 0 gives 2 goods and level 2 gives 6; marketOffers must hold at least this many
        // entries for the loop in ResetGoods.
        return (building.GetLevel() + 1) * 2;
    }

    //--SaveSystem--//
    public lMarketOffer GetSaveStructure()
    {
        lMarketOffer.Setup(dialog.GetPlayerScales(), dialog.GetMarketFinds(), dialog.GetMarketScales());
        return lMarketOffer;
    }
    public void Setup(lMarketOffer lMarketOffer)
    {
        dialog.Setup(lMarketOffer);
    }
}
