/*
 * Checks a case-insensitive char comparer built from a locale, and the cache and registry of the
 * ctype facet. Each test first calls Native.Loaded so that the module is started in this domain. A
 * locale here is 4 bytes whose first word points at a shared record; its first int is read as a
 * user count. Registry nodes keep their next pointer at offset 0 and their facet at 4, and the
 * head node is facetListHead. The facet tests clear the registry with _Fac_tidy_m and null
 * ctypeFacetSave, so that a new facet is made each time.
 */
using std;
using Xunit;
using static Native;

public unsafe class LocaleTests
{
    private static bool Same(boost.algorithm.is_iequal* cmp, char x, char y)
    {
        sbyte a = (sbyte)x, b = (sbyte)y;
        // The chars are passed by address as signed bytes.
        return Module1.AreCharsEqualIgnoreCase(cmp, &a, &b);
    }

    [Fact]
    public void CaseInsensitiveCompare()
    {
        Loaded();
        var loc = (locale*)Alloc(4);
        Module1.CopyLocale(loc);
        var cmp = (boost.algorithm.is_iequal*)Alloc(4);
        Module1.InitCaseInsensitiveComparer(cmp, loc);
        int* shared = (int*)Word(loc, 0);
        int users = *shared;
        // The comparer holds its own copy, which outlives the locale it was made from.
        Module1.DestroyLocale(loc);
        // The locale is destroyed, the shared record loses exactly one user, and the comparer
        // still works.
        Assert.Equal(users - 1, *shared);
        Assert.True(Same(cmp, 'a', 'A'));
        Assert.True(Same(cmp, 'Z', 'z'));
        Assert.True(Same(cmp, '7', '7'));
        Assert.False(Same(cmp, 'a', 'b'));
        // '[' and '{' differ only in the bit that separates cases of letters, but they are not
        // letters, so they are not equal.
        Assert.False(Same(cmp, '[', '{'));
        Assert.False(Same(cmp, '@', '`'));
        // The cast works because the comparer's first word is its own locale copy.
        Assert.Equal((sbyte)'q', Module1.ToLocaleChar((sbyte)'Q', (locale*)cmp));
        Assert.Equal((sbyte)'{', Module1.ToLocaleChar((sbyte)'{', (locale*)cmp));

        var other = (boost.algorithm.is_iequal*)Alloc(4);
        Module1.AssignCaseComparer(other, cmp);
        Assert.True(Same(other, 'M', 'm'));
        Module1.DestroyCaseComparer(cmp);
        Assert.True(Same(other, 'x', 'X'));
        Module1.DestroyCaseComparer(other);
    }

    [Fact]
    public void CtypeFacetIsMadeOnceAndRegistered()
    {
        Loaded();
        Module1._Fac_tidy_m();
        Module1.ctypeFacetSave = null;
        var loc = (locale*)Alloc(4);
        Module1.CopyLocale(loc);
        // The locale has no ctype facet: one is made, kept and registered for clean-up at exit.
        CharTypeFacet* made = Module1.GetCtypeFacet(loc);
        Assert.True(made != null && (locale.facet*)made == Module1.ctypeFacetSave);
        Assert.Equal((int)made, Word(Module1.facetListHead, 4));
        Assert.True(Module1.GetCtypeFacet(loc) == made);
        Assert.Equal(0, Word(Module1.facetListHead, 0));
        Module1.DestroyLocale(loc);
    }

    /// <summary>
    /// Counts the exit-list entries as the 4-byte pointers between the decoded begin and end.
    /// </summary>
    private static int ExitEntries() =>
        (int)((byte*)Module1._decode_pointer(Module1.__onexitend_app_domain) - (byte*)Module1._decode_pointer(Module1.__onexitbegin_app_domain)) / 4;

    [Fact]
    public void FacetRegistry()
    {
        Loaded();
        Module1._Fac_tidy_m();
        Module1.ctypeFacetSave = null;
        var loc = (locale*)Alloc(4);
        Module1.CopyLocale(loc);
        locale.facet* older = null, newer = null;
        Module1.CreateCtypeFacet(&older, loc);
        Module1.CreateCtypeFacet(&newer, loc);
        *(int*)((byte*)older + 4) = 2;
        int entries = ExitEntries();

        Module1.RegisterFacet(older);
        Module1.RegisterFacet(newer);
        // Newest first, and the clean-up scheduled once for the two.
        Assert.Equal((int)newer, Word(Module1.facetListHead, 4));
        _Fac_node* next = (_Fac_node*)Word(Module1.facetListHead, 0);
        Assert.Equal((int)older, Word(next, 4));
        Assert.Equal(0, Word(next, 0));
        // Two registrations add only one exit entry.
        Assert.Equal(entries + 1, ExitEntries());

        // Each registered facet loses the registry's reference; one still used elsewhere stays.
        Module1._Fac_tidy_m();
        Assert.True(Module1.facetListHead == null);
        Assert.Equal(1, Word(older, 4));
        Module1.DestroyLocale(loc);
    }
}
