/*
 * Static wrappers over the Program.Utm journal calls that turn failures into plain results. An
 * unreachable endpoint gives 0 or null, or does nothing, with no message. In Create, Update and
 * Delete, any other exception is shown in a warning message box. GetCount and GetJournalEntries
 * catch only EndpointNotFoundException, so their other errors reach the caller.
 */
namespace Calnorel.Egaiska.Client.Journals.JournalEntriesProductAlc
{
    using System;
    using System.ServiceModel;
    using System.Windows.Forms;

    using ServiceUtm;

    public static class JournalEntryService
    {
        public static int GetCount(DateTime start, DateTime end, string filter, int companyId)
        {
            try
            {
                return Program.Utm.GetJournalEntriesCount(start, end, filter, companyId);
            }
            catch (EndpointNotFoundException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns at most take entries after skipping skip. A null result marks an unreachable
        /// endpoint, which is different from an empty array.
        /// </summary>
        public static JournalEntryVm[] GetJournalEntries(DateTime start, DateTime end, string filter, int skip, int take, int companyId)
        {
            try
            {
                return Program.Utm.GetJournalEntries(start, end, filter, skip, take, companyId);
            }
            catch (EndpointNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null both when the endpoint is unreachable and after any other failure, so
        /// callers cannot tell these cases apart.
        /// </summary>
        public static JournalEntryVm Create(JournalEntryVm product)
        {
            try
            {
                return Program.Utm.CreateJournalEntry(product);
            }
            catch (EndpointNotFoundException)
            {
                return null;
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }
        }

        public static void Update(JournalEntryVm product)
        {
            try
            {
                // Update has no separate EndpointNotFoundException case, so an unreachable
                // endpoint shows a message box here, unlike in Create and Delete.
                Program.Utm.UpdateJournalEntry(product);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public static void Delete(JournalEntryVm journalRow)
        {
            try
            {
                // A null journalRow throws inside the try block and is reported by the general
                // catch.
                Program.Utm.DeleteJournalEntry(journalRow.Id);
            }
            catch (EndpointNotFoundException)
            {
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
