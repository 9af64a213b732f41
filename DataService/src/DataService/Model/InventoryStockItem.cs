/*
 * One AlcCode with its decimal Quantity, recorded against an Inventory.
 */
namespace DataService.Model
{
    public class InventoryStockItem : Entity
    {
        public Inventory Inventory { get; set; }
        public string AlcCode { get; set; }
        public decimal Quantity { get; set; }
    }
}
