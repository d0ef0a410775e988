/*
 * Loads the shop catalogue and rebuilds the client's shop model from it. The handler clears the
 * categories and the item dictionary, registers each item through ToModel, builds main and sub
 * categories pointing at those registered items, and only then lets each item calculate its
 * related items. An owned-items-changed event and the optional callback follow whether or not
 * anything was rebuilt.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;
using Items;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageShop : MessageQuery<ShopRequest, ShopResponse>
    {
        public delegate void OnSuccess(ShopResponse response);
        private OnSuccess m_callbackOnSuccess = null;

        public MessageShop(OnSuccess callbackOnSuccess) : base(EMessageCode.ShopRequest, EMessageCode.ShopResponse)
        {
            m_callbackOnSuccess = callbackOnSuccess;
            m_data = new ShopRequest();
            // With the server disabled, the handler runs at once with a null reply. That skips the
            // rebuild but still fires the event and calls the callback with null.
            if (StartGame.Get.disableServer)
            {
                HandleExpectedResponse(null);
            }
        }

        protected override void HandleExpectedResponse(ShopResponse msg)
        {
            if (msg != null && msg.items != null)
            {
                ObjectDumper.log(msg);
                Shop.Categories.Clear();
                Items.ShopItem.Dictionary.Clear();
                // Items must be registered before the categories are built, because each item
                // reference below is resolved through findByItemId against the dictionary filled
                // here.
                foreach (ShopItem shopItem in msg.items)
                {
                    shopItem.ToModel();
                }
                foreach (ShopResponse.ShopMaincat serverMainCategory in msg.maincats)
                {
                    ShopMainCategory mainCategory = new ShopMainCategory();
                    mainCategory.Xmlid = serverMainCategory.xmlid;
                    Shop.Categories.Add(mainCategory);
                    foreach (ShopResponse.ShopMaincat.ShopSubcat serverSubCategory in serverMainCategory.subcats)
                    {
                        ShopSubCategory subCategory = new ShopSubCategory();
                        subCategory.Xmlid = serverSubCategory.xmlid;
                        mainCategory.SubCategories.Add(subCategory);
                        if (serverSubCategory.refs != null)
                        {
                            foreach (ItemRef itemRef in serverSubCategory.refs)
                            {
                                Items.ShopItem shopItem = Items.ShopItem.findByItemId(itemRef.idItem);
                                // A reference to an item not in the dictionary is logged and left
                                // out, so a subcategory can hold fewer items than it has refs.
                                if (shopItem == null)
                                {
                                    Log.Error("ShopItem listed in shop subcategory, but not present in items dictionary, for " + itemRef.idItem);
                                }
                                else
                                {
                                    subCategory.Items.Add(shopItem);
                                }
                            }
                        }
                    }
                }

                // Related items are calculated in a second pass, once every item of this reply has
                // been registered.
                foreach (ShopItem shopItem in msg.items)
                {
                    shopItem.CalculateRelated();
                }
            }
            GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_OwnedItemsChanged());
            if (m_callbackOnSuccess != null)
            { 
                m_callbackOnSuccess(msg);
            }
        }
    }
}
