/*
 * Shows the N2O pause panel. Start binds the resume button to delResume, which the controller sets
 * at creation. It shows the video button only when the static isCanShow is true, then fills the
 * purchase widgets.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewN2OPauseView : AbstractView
{
	public GameObject panelRoot;

	public LabelButtonWidget btnResume;

	public LabelButtonWidget btnVideoN20;

	public ItemNewStoreGoodsWidget[] n2oWidget;

	public AbstractController parentController;

	public UIEventListener.VoidDelegate delResume;

	public UILabel labelTitle;

	private GameObject soundBackground;

	private bool bMusicOn = true;

	private bool bSoundOn = true;

	public static bool isCanShow = false;

	private void Start()
	{
		this.btnResume.SetDelegate(this.delResume);
		this.btnResume.SetLabel(121);
		this.labelTitle.text = i18n.GetString(127);
		if (NewN2OPauseView.isCanShow)
		{
			this.btnVideoN20.gameObject.SetActive(true);
			this.btnVideoN20.SetDelegate(new UIEventListener.VoidDelegate(this.Btn_VideoN20));
		}
		else
		{
			this.btnVideoN20.gameObject.SetActive(false);
		}
		this.Init();
	}

	public void Btn_VideoN20(GameObject obj)
	{
	}

	private void Init()
	{
		List<ShopInfo> shopInfoByShopType = ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_N2O.ToString());
		// Widget i receives the i-th SHOP_N2O entry, so the shop list needs at least as many
		// entries as there are widgets.
		for (int i = 0; i < this.n2oWidget.Length; i++)
		{
			this.n2oWidget[i].Init(this.parentController, shopInfoByShopType[i], i, this.delResume);
		}
	}
}
