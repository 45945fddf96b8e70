/*
 * GetOption always answers HideOption.node, whatever object is passed.
 */
namespace MultiLanguageMarkup
{
    public static class Hide
    {
        public static HideOption GetOption(object obj)
        {
            return HideOption.node;
        }
        public static void SetOption(object obj, HideOption value)
        {

        }
    }
}
