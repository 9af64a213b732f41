/*
 * Plain data holders for the Utm side: a document list entry with reply id, URL, numeric id and
 * type name. They also cover the installation's registration details, including its FSRAR id,
 * certificate validity strings and UtmType, and a reply ticket's URL and signature.
 */
using System.Web;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    public class UtmDocListItem
    {
        public string ReplyId { get; set; }
        public string Url { get; set; }
        public int UtmDocId { get; set; }
        public string UtmDocTypeName { get; set; }
    }

  public class UtmRegInfo{
    public string FsrarId { get; set; }
    public string CompanyName { get; set; }
    public string Inn { get; set; }
    public string Kpp { get; set; }
    public string Email { get; set; }
    public string Surname { get; set; }
    public string Givenname { get; set; }
    public string Position { get; set; }
    public string UtmVer { get; set; }
    public string UtmBuild { get; set; }
    public string UtmSet { get; set; }
    public string CompanyAddress { get; set; }
    public UtmType UtmType { get; set; }
    public string GostValidTo { get; set; }
    public string RsaValidTo { get; set; }
  }

  public class EmptyUtmRegInfo : UtmRegInfo {
    /// <summary>
    /// Only CompanyName gets a placeholder; every other property keeps its default.
    /// </summary>
    public EmptyUtmRegInfo() {
      CompanyName = "Неизвестно";
    }
  }

  public class UtmReplyTicket
  {
    public string Url { get; set; }
    public string Signature { get; set; }
  }
}
