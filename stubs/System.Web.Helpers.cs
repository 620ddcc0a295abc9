// Placeholder: Mono's Razor host puts "using System.Web.Helpers;" into every view, and Mono ships no such assembly.
namespace System.Web.Helpers
{
    public class Placeholder
    {
    }
}
