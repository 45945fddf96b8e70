// Option that Hide.GetOption returns and Hide.SetOption takes; only the value the code names.
namespace MultiLanguageMarkup
{
    public enum HideOption
    {
        node
    }
}
