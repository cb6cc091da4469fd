using Microsoft.CSharp.RuntimeBinder;
using System.Runtime.CompilerServices;
using saRecordLib;

namespace dalririo.translated
{
    public partial class fm000023_code : craftsBase.Modules.CVbsFormModule, Ifm000023_code
    {
    }
}
