// Stand-in for the ScriptName attribute of the C#-to-JavaScript compiler the code was written for; .NET ignores it.
namespace System.Runtime.CompilerServices
{
    public class ScriptNameAttribute : Attribute
    {
        public bool PreserveCase { get; set; }
    }
}
