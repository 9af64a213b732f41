/*
 * A contract that builds a UTM Documents envelope from transfer and write-off documents, with one
 * GetBodyDoc overload per source type. It also has two methods that take an existing envelope and
 * return nothing.
 */
using Calnorel.Egaiska.ServiceUtm.Utm;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.DocSerialization
{
    public interface IUtmDocSerializer
    {
        Documents GetBodyDoc(TransferToShop transferDoc);

        Documents GetBodyDoc(TransferFromShop transferDoc);

        Documents GetBodyDoc(ActWriteOffShopV2 writeOffDoc);

        Documents GetBodyDoc(ActWriteOffV2 writeOffDoc);

        Documents GetBodyDoc(ActWriteOffV3 writeOffDoc);

        void FixUnusedTags(Documents utmDoc);

        void FixUnusedTags_v3(Documents utmDoc);
    }
}
