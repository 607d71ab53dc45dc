/*
 * Declares an empty Model subclass for the meter side of the access-control journal, adding no
 * members.
 */
using GalaSoft.MvvmLight.Views;
using Gurux.DLMS;
using Gurux.DLMS.Enums;
using Gurux.DLMS.ManufacturerSettings;
using Gurux.DLMS.Objects;
using Gurux.DLMS.Objects.Enums;
using Gurux.DLMS.Secure;
using BrareLix.Models.SpodesObjects;

namespace BrareLix.Engine.Model.Journals.AccessControlJournal
{
    public class MeterModel : Model
    {
    }
}
