/*
 * Plain interface with one OnExecute entry point and no COM attributes.
 */
namespace dalririo.translated
{
    public interface IfbsDatev
    {
        void OnExecute(string bsKladdenCode);
    }
}
