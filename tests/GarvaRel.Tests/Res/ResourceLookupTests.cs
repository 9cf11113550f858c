using Xunit;

namespace GarvaRel.Tests.Res
{
    // The designers' ResourceManagers find their .resx under the manifest names they load.
    public class ResourceLookupTests
    {
        [Fact]
        public void StringsLookupReturnsTheDesignerCommentValue()
        {
            Assert.Equal("FAQ's", global::Res.strings.faqs);
        }

        [Fact]
        public void BrandClassLookupReturnsItsValue()
        {
            Assert.Equal("app_name", global::Res.DalleLin.strings.app_name);
        }
    }
}
