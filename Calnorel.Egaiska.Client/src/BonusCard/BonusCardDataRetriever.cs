/*
 * Supplies bonus card rows for one company to a paged grid source. A static column template is
 * built once. Each page request clones that template and fills it with the cards the service
 * returns for the stored company id. The card object itself is kept in the last column.
 */
using System.Data;
using System.Globalization;
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.BonusCard
{
	public class BonusCardDataRetriever : IDataPageRetriever
	{
		private static readonly DataTable TableSample;

		private readonly int _companyIdValue;

		/// <summary>
		/// Queries the service on every read, so the count is never cached here.
		/// </summary>
		public int RowCount => BonusCardService.GetCount(_companyIdValue);

		public int ColumnCount => TableSample.Columns.Count;

		public int CompanyIdValue => _companyIdValue;

		static BonusCardDataRetriever()
		{
			TableSample = new DataTable();
			TableSample.Locale = CultureInfo.InvariantCulture;
			TableSample.Columns.Add("LastNameOwner");
			TableSample.Columns.Add("EmailOwner");
			TableSample.Columns.Add("Barcode");
			TableSample.Columns.Add("Discount");
			TableSample.Columns.Add("Amount");
			TableSample.Columns.Add("CreatedOn");
			TableSample.Columns.Add("LinkData", typeof(BonusCardVm));
		}

		public BonusCardDataRetriever(int companyId)
		{
			_companyIdValue = companyId;
		}

		public DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage)
		{
			// Clone copies the column schema and locale but none of the rows.
			DataTable dataTable = TableSample.Clone();
			var bonusCards = BonusCardService.GetBonusCards(_companyIdValue);
			if (bonusCards == null)
			{
				return dataTable;
			}
			foreach (BonusCardVm bonusCard in bonusCards)
			{
				dataTable.Rows.Add(bonusCard.LastNameOwner, bonusCard.EmailOwner, bonusCard.Barcode, bonusCard.Discount, bonusCard.Amount, bonusCard.CreatedOn, bonusCard);
			}
			return dataTable;
		}
	}
}
