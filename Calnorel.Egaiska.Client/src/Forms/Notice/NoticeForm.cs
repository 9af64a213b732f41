using System;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using Newtonsoft.Json.Linq;

namespace Calnorel.Egaiska.Client.Forms.Notice
{
    /// <summary>
    /// News of the maker. At start only news in its delivery period and not yet shown appear,
    /// and the form closes at once when there is none; opened by the user it lists all news.
    /// </summary>
    public partial class NoticeForm : Form
    {
        public bool IsOpenByUser { get; set; }

        public NoticeForm()
        {
            InitializeComponent();
        }

        private void NoticeForm_Load(object sender, EventArgs e)
        {
            try
            {
                var news = JArray.Parse(Program.Utm.NewsList(0, 50) ?? "[]").OfType<JObject>().Select(x => new NewsVm
                {
                    UniqueIdNews = (string)x["UniqueIdNews"],
                    TextNews = (string)x["TextNews"],
                    StartOfDelivery = (DateTime?)x["StartOfDelivery"],
                    EndOfDelivery = (DateTime?)x["EndOfDelivery"]
                }).ToList();
                if (!IsOpenByUser)
                {
                    news = news.Where(x => (x.StartOfDelivery ?? DateTime.MinValue) <= DateTime.Now && DateTime.Now <= (x.EndOfDelivery ?? DateTime.MaxValue)
                                           && Program.Utm.GetNewsByUniqueId(x.UniqueIdNews)?.IsShown != true).ToList();
                    foreach (var item in news)
                    {
                        item.IsShown = true;
                        Program.Utm.CreateNews(item);
                    }
                }

                if (news.Count == 0 && !IsOpenByUser)
                {
                    Close();
                    return;
                }

                listBoxNews.DisplayMember = nameof(NewsVm.TextNews);
                listBoxNews.DataSource = news;
                if (news.Count == 0)
                    textBoxText.Text = "Новостей нет";
            }
            catch (Exception ex)
            {
                if (!IsOpenByUser)
                {
                    Close();
                    return;
                }
                Notification.Error(ex);
            }
        }

        private void listBoxNews_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBoxNews.SelectedItem is NewsVm news)
                textBoxText.Text = $"{news.StartOfDelivery:dd.MM.yyyy}{Environment.NewLine}{news.TextNews}";
        }
    }
}
