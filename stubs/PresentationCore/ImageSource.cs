// Stand-in for WPF's PresentationCore, for runs under Mono only, which has no WPF: it lets Mono load
// the classes whose interface names ImageSource. Every project compiles against the real assembly.
namespace System.Windows.Media
{
    public abstract class ImageSource
    {
    }
}
