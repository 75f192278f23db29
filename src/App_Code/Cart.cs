/*
 * Keeps an ordered list of cart entries: AddItem appends, Items hands out the live list itself,
 * and RemoveItem and Clear take entries away by position or all at once.
 */
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Cart
{
    public List<CartItem> Items
    {
        get {return _Items;}
    }
    private List<CartItem> _Items = new List<CartItem>();
    public void AddItem(int productID, string itempic, string name, string price, string quantity)
    {
        // No merging happens, so adding the same productID twice yields two entries, and price and
        // quantity are stored as given, unparsed.
        _Items.Add(new CartItem{ProductID = productID, Item_Pic = itempic, Product_name = name, Price = price, Quantity = quantity});
    }

    public void Clear() {
        _Items.Clear();
    }
    public void RemoveItem(int index)
    {
        _Items.RemoveAt(index);
    }
}

public class CartItem
{
    public int ProductID { get; set; }
    public string Item_Pic { get; set; }
    public string Product_name { get; set; }
    public string Quantity { get; set; }
    public string Price { get; set; }
}
