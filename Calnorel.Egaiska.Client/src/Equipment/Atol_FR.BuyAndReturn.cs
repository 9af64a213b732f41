/*
 * Copies the current item's Title, Price, Quantity and Department onto ECR, then calls ECR.Buy or
 * ECR.Return. The result code goes into _LastCode, and a nonzero code is logged and shown with
 * ECR.Mode. SummTax sets a destination and tax type on ECR before reading its sum.
 */
using System;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Utils;
using Microsoft.CSharp.RuntimeBinder;

namespace Equipment
{
	public partial class Atol_FR : iRegister, IDisposable
	{
		public int SummTax()
		{
			ECR.Destination = TaxDestination;
			// Tax counts from zero but ECR.TaxTypeNumber counts from one, so Tax 0 selects type 1.
			ECR.TaxTypeNumber = Tax + 1;
			return (int)ECR.SummTax();
		}

		private int Buy()
		{
			ECR.Name = Title;
			ECR.Price = Convert.ToDouble(Price);
			ECR.Quantity = Quantity;
			ECR.Department = Department;
			// Zero means success. Any other code is kept in _LastCode and returned to the caller.
			_LastCode = (int)ECR.Buy();
			if (_LastCode != 0)
			{
				string message = "LastCode " + LastCode.ToString() + "\r\nName " + Title + "\r\nPrice " + Convert.ToDouble(Price).ToString() + "\r\nQuantity " + Quantity.ToString() + "\r\nDepartment " + Department.ToString();
				LoggerService.WriteLog(message, 1);
				Notification.Error(message + "ECR.Mode " + ECR.Mode);
				return _LastCode;
			}
			return 0;
		}

		private int Return()
		{
			ECR.Name = Title;
			ECR.Price = Convert.ToDouble(Price);
			ECR.Quantity = Quantity;
			ECR.Department = Department;
			_LastCode = (int)ECR.Return();
			if (_LastCode != 0)
			{
				string message = "LastCode " + LastCode.ToString() + "\r\nName " + Title + "\r\nPrice " + Convert.ToDouble(Price).ToString() + "\r\nQuantity " + Quantity.ToString() + "\r\nDepartment " + Department.ToString();
				LoggerService.WriteLog(message, 1);
				Notification.Error(message + "ECR.Mode " + ECR.Mode);
				return _LastCode;
			}
			return 0;
		}
	}
}
