/*
 * Ten Document subclasses with no members of their own. Each document kind is told apart by its
 * .NET type alone, and every one shares all of Document's columns.
 */
namespace DataService.Model
{
    public class ReplyAp : Document { }

    public class ReplyApV2 : Document { }

    public class ReplyClientM : Document { }

    public class QueryRestBCode : Document { }

    public class ReplyRestBCodeV1 : Document { }

    public class ReplyRestsShopV2 : Document { }

    public class ReplyRestsV2 : Document { }

    public class RequestRepealWb : Document { }

    public class ConfirmTicket : Document { }

    public class ConfirmRepealWb : Document { }
}
