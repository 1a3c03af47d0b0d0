/*
 * Checks that the translation markup extension maps resource keys to their text, whether the key
 * is set through Text or through the constructor.
 */
using DxAppMobile.Translator.Resources;
using Xunit;

public class TranslationTests
{
    [Fact]
    public void ResourceKeyGivesItsText()
    {
        // ProvideValue is called with a null service provider, so the lookup must not need one.
        Assert.Equal("Se connecter", new TranslationExtension { Text = "btn_login" }.ProvideValue(null));
        Assert.Equal("Aucune liste de patients", new TranslationExtension("msg_no_list_patient").ProvideValue(null));
        Assert.Equal("Constantes", new TranslationExtension("const").ProvideValue(null));
    }
}
