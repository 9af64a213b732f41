/*
 * Maps document and confirmation statuses between the DataService model enums and the view-model
 * enums. The matching is by member name, not numeric value, so the two enums' underlying numbers
 * need not agree.
 */
using System;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public static class Extensions
    {
        internal static DocumentStatusVm ToDocumentStatus(this DocumentStatus status)
        {
            switch (status)
            {
                case DocumentStatus.Accepted:
                    return DocumentStatusVm.Accepted;
                case DocumentStatus.Rejected:
                    return DocumentStatusVm.Rejected;
                case DocumentStatus.Error:
                    return DocumentStatusVm.Error;
                case DocumentStatus.New:
                    return DocumentStatusVm.New;
                case DocumentStatus.Diff:
                    return DocumentStatusVm.Diff;
                case DocumentStatus.DiffAccepted:
                    return DocumentStatusVm.DiffAccepted;
                case DocumentStatus.DiffRejected:
                    return DocumentStatusVm.DiffRejected;
                case DocumentStatus.MarkedAsAccepted:
                    return DocumentStatusVm.MarkedAsAccepted;
                case DocumentStatus.MarkedAsNew:
                    return DocumentStatusVm.MarkedAsNew;
                case DocumentStatus.MarkedAsRejected:
                    return DocumentStatusVm.MarkedAsRejected;
                default:
                    // Any value outside the ten cases throws, such as an int cast to the enum or
                    // an enum member with no case here.
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }

        /// <summary>
        /// Converts a DocumentStatusVm back to the model DocumentStatus for the same ten names. Any
        /// other value throws ArgumentOutOfRangeException.
        /// </summary>
        internal static DocumentStatus ToDocumentStatusVm(this DocumentStatusVm status)
        {
            switch (status)
            {
                case DocumentStatusVm.Accepted:
                    return DocumentStatus.Accepted;
                case DocumentStatusVm.Rejected:
                    return DocumentStatus.Rejected;
                case DocumentStatusVm.Error:
                    return DocumentStatus.Error;
                case DocumentStatusVm.New:
                    return DocumentStatus.New;
                case DocumentStatusVm.Diff:
                    return DocumentStatus.Diff;
                case DocumentStatusVm.DiffAccepted:
                    return DocumentStatus.DiffAccepted;
                case DocumentStatusVm.DiffRejected:
                    return DocumentStatus.DiffRejected;
                case DocumentStatusVm.MarkedAsAccepted:
                    return DocumentStatus.MarkedAsAccepted;
                case DocumentStatusVm.MarkedAsNew:
                    return DocumentStatus.MarkedAsNew;
                case DocumentStatusVm.MarkedAsRejected:
                    return DocumentStatus.MarkedAsRejected;
                default:
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }

        /// <summary>
        /// One-way mapping of the four ConfirmationStatus members to InvoiceConfirmStatus. Any
        /// other value throws ArgumentOutOfRangeException.
        /// </summary>
        internal static InvoiceConfirmStatus ToInvoiceConfirmStatus(this ConfirmationStatus status)
        {
            switch (status)
            {
                case ConfirmationStatus.NotConfirmed:
                    return InvoiceConfirmStatus.NotConfirmed;
                case ConfirmationStatus.Confirmed:
                    return InvoiceConfirmStatus.Confirmed;
                case ConfirmationStatus.Cancelled:
                    return InvoiceConfirmStatus.Cancelled;
                case ConfirmationStatus.RepealRequested:
                    return InvoiceConfirmStatus.RepealRequested;
                default:
                    throw new ArgumentOutOfRangeException(nameof(status), status, null);
            }
        }
    }
}
