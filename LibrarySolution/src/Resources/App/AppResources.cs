/*
 * Exposes 248 localized strings as read-only static properties, __SYS_2721 through __SYS_2968 with
 * no gaps, each reading the resource entry whose name equals the property name. Every getter
 * passes its literal key and the shared resourceCulture to the class's ResourceManager. The text
 * therefore comes from the resource set for that culture, falling back through parent cultures to
 * the neutral resources when an entry is missing. Nothing is stored or computed here: each read
 * repeats the lookup, so any change to resourceCulture affects every property alike. No call order
 * is required, and the properties depend on no state besides those two shared members.
 */
namespace LibrarySolution.Resources.App {
    public partial class AppResources {
        
        /// <summary>
        /// __SYS_2721 opens the contiguous key block. Like every property after it, it has only a
        /// getter, so callers can read the text but never assign it. What it returns changes only
        /// when the resource entry or the shared resourceCulture changes.
        /// </summary>
        public static string __SYS_2721 {
            get {
                // The lookup depends only on this string literal, not on the property name.
                // Renaming the property leaves the lookup intact, while editing the literal
                // silently points the getter at a different entry, or at none.
                return ResourceManager.GetString("__SYS_2721", resourceCulture);
            }
        }
        
        public static string __SYS_2722 {
            get {
                return ResourceManager.GetString("__SYS_2722", resourceCulture);
            }
        }
        
        public static string __SYS_2723 {
            get {
                return ResourceManager.GetString("__SYS_2723", resourceCulture);
            }
        }
        
        /// <summary>
        /// If no resource set along the culture fallback chain has an entry named "__SYS_2724",
        /// GetString returns null rather than throwing. A caller that formats, concatenates or
        /// measures this text must allow for null.
        /// </summary>
        public static string __SYS_2724 {
            get {
                return ResourceManager.GetString("__SYS_2724", resourceCulture);
            }
        }
        
        public static string __SYS_2725 {
            get {
                // Fallback example: with resourceCulture set to fr-CA, the lookup tries the fr-CA
                // resources, then fr, then the neutral resources. It returns the first
                // "__SYS_2725" value it finds.
                return ResourceManager.GetString("__SYS_2725", resourceCulture);
            }
        }
        
        public static string __SYS_2726 {
            get {
                return ResourceManager.GetString("__SYS_2726", resourceCulture);
            }
        }
        
        public static string __SYS_2727 {
            get {
                return ResourceManager.GetString("__SYS_2727", resourceCulture);
            }
        }
        
        /// <summary>
        /// When resourceCulture is null, the ResourceManager uses the calling thread's
        /// CurrentUICulture. Two threads reading __SYS_2728 at the same moment can therefore
        /// receive text in different languages.
        /// </summary>
        public static string __SYS_2728 {
            get {
                return ResourceManager.GetString("__SYS_2728", resourceCulture);
            }
        }
        
        public static string __SYS_2729 {
            get {
                return ResourceManager.GetString("__SYS_2729", resourceCulture);
            }
        }
        
        public static string __SYS_2730 {
            get {
                return ResourceManager.GetString("__SYS_2730", resourceCulture);
            }
        }
        
        /// <summary>
        /// No field here holds the result. The ResourceManager keeps loaded resource sets itself,
        /// so repeated reads of __SYS_2731 avoid reloading resources but still perform a lookup by
        /// name on every access.
        /// </summary>
        public static string __SYS_2731 {
            get {
                return ResourceManager.GetString("__SYS_2731", resourceCulture);
            }
        }
        
        public static string __SYS_2732 {
            get {
                return ResourceManager.GetString("__SYS_2732", resourceCulture);
            }
        }
        
        public static string __SYS_2733 {
            get {
                return ResourceManager.GetString("__SYS_2733", resourceCulture);
            }
        }
        
        public static string __SYS_2734 {
            get {
                return ResourceManager.GetString("__SYS_2734", resourceCulture);
            }
        }
        
        public static string __SYS_2735 {
            get {
                return ResourceManager.GetString("__SYS_2735", resourceCulture);
            }
        }
        
        public static string __SYS_2736 {
            get {
                return ResourceManager.GetString("__SYS_2736", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the property is static, it is read as AppResources.__SYS_2737 without an
        /// instance. All properties in the class go through the same static ResourceManager and
        /// resourceCulture.
        /// </summary>
        public static string __SYS_2737 {
            get {
                return ResourceManager.GetString("__SYS_2737", resourceCulture);
            }
        }
        
        public static string __SYS_2738 {
            get {
                return ResourceManager.GetString("__SYS_2738", resourceCulture);
            }
        }
        
        public static string __SYS_2739 {
            get {
                // If the entry stored under "__SYS_2739" holds a non-string object, such as an
                // image, GetString throws InvalidOperationException instead of converting it. This
                // getter works only while that entry remains a string.
                return ResourceManager.GetString("__SYS_2739", resourceCulture);
            }
        }
        
        public static string __SYS_2740 {
            get {
                return ResourceManager.GetString("__SYS_2740", resourceCulture);
            }
        }
        
        public static string __SYS_2741 {
            get {
                return ResourceManager.GetString("__SYS_2741", resourceCulture);
            }
        }
        
        public static string __SYS_2742 {
            get {
                return ResourceManager.GetString("__SYS_2742", resourceCulture);
            }
        }
        
        public static string __SYS_2743 {
            get {
                return ResourceManager.GetString("__SYS_2743", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key number equals 2721 plus the property's zero-based position in the block. Worked
        /// example: 2744 − 2721 = 23, so __SYS_2744 is the 24th property.
        /// </summary>
        public static string __SYS_2744 {
            get {
                return ResourceManager.GetString("__SYS_2744", resourceCulture);
            }
        }
        
        public static string __SYS_2745 {
            get {
                return ResourceManager.GetString("__SYS_2745", resourceCulture);
            }
        }
        
        public static string __SYS_2746 {
            get {
                // The key is a non-null literal, so the ArgumentNullException that GetString
                // raises for a null name cannot occur on this path.
                return ResourceManager.GetString("__SYS_2746", resourceCulture);
            }
        }
        
        public static string __SYS_2747 {
            get {
                return ResourceManager.GetString("__SYS_2747", resourceCulture);
            }
        }
        
        public static string __SYS_2748 {
            get {
                return ResourceManager.GetString("__SYS_2748", resourceCulture);
            }
        }
        
        public static string __SYS_2749 {
            get {
                return ResourceManager.GetString("__SYS_2749", resourceCulture);
            }
        }
        
        public static string __SYS_2750 {
            get {
                // If the assembly carries no neutral resources and no culture-specific set
                // matches, GetString raises MissingManifestResourceException. Because these are
                // lazily evaluated static getters, that failure surfaces on the first property
                // read rather than when the class is loaded.
                return ResourceManager.GetString("__SYS_2750", resourceCulture);
            }
        }
        
        public static string __SYS_2751 {
            get {
                return ResourceManager.GetString("__SYS_2751", resourceCulture);
            }
        }
        
        public static string __SYS_2752 {
            get {
                return ResourceManager.GetString("__SYS_2752", resourceCulture);
            }
        }
        
        public static string __SYS_2753 {
            get {
                // The compiler does not check keys against the resource file. A property whose
                // literal has no matching entry compiles cleanly and yields null only when it
                // runs.
                return ResourceManager.GetString("__SYS_2753", resourceCulture);
            }
        }
        
        public static string __SYS_2754 {
            get {
                return ResourceManager.GetString("__SYS_2754", resourceCulture);
            }
        }
        
        public static string __SYS_2755 {
            get {
                return ResourceManager.GetString("__SYS_2755", resourceCulture);
            }
        }
        
        public static string __SYS_2756 {
            get {
                return ResourceManager.GetString("__SYS_2756", resourceCulture);
            }
        }
        
        public static string __SYS_2757 {
            get {
                return ResourceManager.GetString("__SYS_2757", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each literal in this block equals its own property name, so no two properties share a
        /// key. Adding a property that reused an existing key would return identical text under two
        /// names.
        /// </summary>
        public static string __SYS_2758 {
            get {
                return ResourceManager.GetString("__SYS_2758", resourceCulture);
            }
        }
        
        public static string __SYS_2759 {
            get {
                return ResourceManager.GetString("__SYS_2759", resourceCulture);
            }
        }
        
        public static string __SYS_2760 {
            get {
                return ResourceManager.GetString("__SYS_2760", resourceCulture);
            }
        }
        
        public static string __SYS_2761 {
            get {
                return ResourceManager.GetString("__SYS_2761", resourceCulture);
            }
        }
        
        public static string __SYS_2762 {
            get {
                // If a culture's satellite resources are absent, the lookup for "__SYS_2762" falls
                // back to the parent or neutral text without any error. A missing translation
                // shows up only as untranslated text.
                return ResourceManager.GetString("__SYS_2762", resourceCulture);
            }
        }
        
        public static string __SYS_2763 {
            get {
                return ResourceManager.GetString("__SYS_2763", resourceCulture);
            }
        }
        
        public static string __SYS_2764 {
            get {
                return ResourceManager.GetString("__SYS_2764", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter has no side effects. Properties can be read in any order and from any thread,
        /// and the result depends only on the culture in effect and the resources available.
        /// </summary>
        public static string __SYS_2765 {
            get {
                return ResourceManager.GetString("__SYS_2765", resourceCulture);
            }
        }
        
        public static string __SYS_2766 {
            get {
                return ResourceManager.GetString("__SYS_2766", resourceCulture);
            }
        }
        
        public static string __SYS_2767 {
            get {
                return ResourceManager.GetString("__SYS_2767", resourceCulture);
            }
        }
        
        public static string __SYS_2768 {
            get {
                return ResourceManager.GetString("__SYS_2768", resourceCulture);
            }
        }
        
        public static string __SYS_2769 {
            get {
                // The value comes back exactly as stored, with no trimming or formatting. If the
                // entry contains composite-format placeholders, they arrive unfilled, and the call
                // site's String.Format supplies them.
                return ResourceManager.GetString("__SYS_2769", resourceCulture);
            }
        }
        
        public static string __SYS_2770 {
            get {
                return ResourceManager.GetString("__SYS_2770", resourceCulture);
            }
        }
        
        public static string __SYS_2771 {
            get {
                return ResourceManager.GetString("__SYS_2771", resourceCulture);
            }
        }
        
        public static string __SYS_2772 {
            get {
                return ResourceManager.GetString("__SYS_2772", resourceCulture);
            }
        }
        
        public static string __SYS_2773 {
            get {
                return ResourceManager.GetString("__SYS_2773", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading this property inside a loop repeats the culture resolution and name lookup on
        /// every iteration. Holding the result in a local avoids that, but the local will not
        /// follow a later change of resourceCulture.
        /// </summary>
        public static string __SYS_2774 {
            get {
                return ResourceManager.GetString("__SYS_2774", resourceCulture);
            }
        }
        
        public static string __SYS_2775 {
            get {
                return ResourceManager.GetString("__SYS_2775", resourceCulture);
            }
        }
        
        public static string __SYS_2776 {
            get {
                return ResourceManager.GetString("__SYS_2776", resourceCulture);
            }
        }
        
        public static string __SYS_2777 {
            get {
                return ResourceManager.GetString("__SYS_2777", resourceCulture);
            }
        }
        
        public static string __SYS_2778 {
            get {
                // A change to resourceCulture between two reads can mix languages. Text obtained
                // before the change keeps the old culture, and reads after it use the new one.
                return ResourceManager.GetString("__SYS_2778", resourceCulture);
            }
        }
        
        public static string __SYS_2779 {
            get {
                return ResourceManager.GetString("__SYS_2779", resourceCulture);
            }
        }
        
        public static string __SYS_2780 {
            get {
                return ResourceManager.GetString("__SYS_2780", resourceCulture);
            }
        }
        
        public static string __SYS_2781 {
            get {
                return ResourceManager.GetString("__SYS_2781", resourceCulture);
            }
        }
        
        public static string __SYS_2782 {
            get {
                return ResourceManager.GetString("__SYS_2782", resourceCulture);
            }
        }
        
        public static string __SYS_2783 {
            get {
                return ResourceManager.GetString("__SYS_2783", resourceCulture);
            }
        }
        
        public static string __SYS_2784 {
            get {
                return ResourceManager.GetString("__SYS_2784", resourceCulture);
            }
        }
        
        /// <summary>
        /// Setting resourceCulture to the invariant culture sends "__SYS_2785" straight to the
        /// neutral resources, skipping every specific and parent culture.
        /// </summary>
        public static string __SYS_2785 {
            get {
                return ResourceManager.GetString("__SYS_2785", resourceCulture);
            }
        }
        
        public static string __SYS_2786 {
            get {
                return ResourceManager.GetString("__SYS_2786", resourceCulture);
            }
        }
        
        public static string __SYS_2787 {
            get {
                return ResourceManager.GetString("__SYS_2787", resourceCulture);
            }
        }
        
        public static string __SYS_2788 {
            get {
                return ResourceManager.GetString("__SYS_2788", resourceCulture);
            }
        }
        
        public static string __SYS_2789 {
            get {
                return ResourceManager.GetString("__SYS_2789", resourceCulture);
            }
        }
        
        public static string __SYS_2790 {
            get {
                return ResourceManager.GetString("__SYS_2790", resourceCulture);
            }
        }
        
        public static string __SYS_2791 {
            get {
                return ResourceManager.GetString("__SYS_2791", resourceCulture);
            }
        }
        
        /// <summary>
        /// Deleting this property breaks callers at compile time. Deleting only the "__SYS_2792"
        /// entry keeps everything compiling, and the getter then returns null at run time.
        /// </summary>
        public static string __SYS_2792 {
            get {
                return ResourceManager.GetString("__SYS_2792", resourceCulture);
            }
        }
        
        public static string __SYS_2793 {
            get {
                return ResourceManager.GetString("__SYS_2793", resourceCulture);
            }
        }
        
        public static string __SYS_2794 {
            get {
                return ResourceManager.GetString("__SYS_2794", resourceCulture);
            }
        }
        
        public static string __SYS_2795 {
            get {
                return ResourceManager.GetString("__SYS_2795", resourceCulture);
            }
        }
        
        public static string __SYS_2796 {
            get {
                return ResourceManager.GetString("__SYS_2796", resourceCulture);
            }
        }
        
        public static string __SYS_2797 {
            get {
                return ResourceManager.GetString("__SYS_2797", resourceCulture);
            }
        }
        
        public static string __SYS_2798 {
            get {
                return ResourceManager.GetString("__SYS_2798", resourceCulture);
            }
        }
        
        public static string __SYS_2799 {
            get {
                return ResourceManager.GetString("__SYS_2799", resourceCulture);
            }
        }
        
        /// <summary>
        /// __SYS_2800 sits at position 79 from zero (2800 − 2721 = 79), the 80th property. Its key,
        /// like every other, is spelled out in full rather than built from a number.
        /// </summary>
        public static string __SYS_2800 {
            get {
                return ResourceManager.GetString("__SYS_2800", resourceCulture);
            }
        }
        
        public static string __SYS_2801 {
            get {
                return ResourceManager.GetString("__SYS_2801", resourceCulture);
            }
        }
        
        public static string __SYS_2802 {
            get {
                return ResourceManager.GetString("__SYS_2802", resourceCulture);
            }
        }
        
        public static string __SYS_2803 {
            get {
                return ResourceManager.GetString("__SYS_2803", resourceCulture);
            }
        }
        
        public static string __SYS_2804 {
            get {
                return ResourceManager.GetString("__SYS_2804", resourceCulture);
            }
        }
        
        public static string __SYS_2805 {
            get {
                return ResourceManager.GetString("__SYS_2805", resourceCulture);
            }
        }
        
        public static string __SYS_2806 {
            get {
                return ResourceManager.GetString("__SYS_2806", resourceCulture);
            }
        }
        
        public static string __SYS_2807 {
            get {
                return ResourceManager.GetString("__SYS_2807", resourceCulture);
            }
        }
        
        public static string __SYS_2808 {
            get {
                return ResourceManager.GetString("__SYS_2808", resourceCulture);
            }
        }
        
        /// <summary>
        /// The call uses the overload that takes an explicit culture, so the getter never reads the
        /// thread culture directly. It only inherits that culture when resourceCulture is null.
        /// </summary>
        public static string __SYS_2809 {
            get {
                return ResourceManager.GetString("__SYS_2809", resourceCulture);
            }
        }
        
        public static string __SYS_2810 {
            get {
                return ResourceManager.GetString("__SYS_2810", resourceCulture);
            }
        }
        
        public static string __SYS_2811 {
            get {
                return ResourceManager.GetString("__SYS_2811", resourceCulture);
            }
        }
        
        public static string __SYS_2812 {
            get {
                return ResourceManager.GetString("__SYS_2812", resourceCulture);
            }
        }
        
        public static string __SYS_2813 {
            get {
                return ResourceManager.GetString("__SYS_2813", resourceCulture);
            }
        }
        
        public static string __SYS_2814 {
            get {
                return ResourceManager.GetString("__SYS_2814", resourceCulture);
            }
        }
        
        public static string __SYS_2815 {
            get {
                return ResourceManager.GetString("__SYS_2815", resourceCulture);
            }
        }
        
        public static string __SYS_2816 {
            get {
                return ResourceManager.GetString("__SYS_2816", resourceCulture);
            }
        }
        
        public static string __SYS_2817 {
            get {
                return ResourceManager.GetString("__SYS_2817", resourceCulture);
            }
        }
        
        public static string __SYS_2818 {
            get {
                return ResourceManager.GetString("__SYS_2818", resourceCulture);
            }
        }
        
        /// <summary>
        /// Localizing this string means adding a "__SYS_2819" entry to the satellite resources for
        /// the target culture; the property itself does not change. A culture without the entry
        /// still gets the neutral text through fallback.
        /// </summary>
        public static string __SYS_2819 {
            get {
                return ResourceManager.GetString("__SYS_2819", resourceCulture);
            }
        }
        
        public static string __SYS_2820 {
            get {
                return ResourceManager.GetString("__SYS_2820", resourceCulture);
            }
        }
        
        public static string __SYS_2821 {
            get {
                return ResourceManager.GetString("__SYS_2821", resourceCulture);
            }
        }
        
        public static string __SYS_2822 {
            get {
                return ResourceManager.GetString("__SYS_2822", resourceCulture);
            }
        }
        
        public static string __SYS_2823 {
            get {
                return ResourceManager.GetString("__SYS_2823", resourceCulture);
            }
        }
        
        public static string __SYS_2824 {
            get {
                return ResourceManager.GetString("__SYS_2824", resourceCulture);
            }
        }
        
        public static string __SYS_2825 {
            get {
                return ResourceManager.GetString("__SYS_2825", resourceCulture);
            }
        }
        
        public static string __SYS_2826 {
            get {
                return ResourceManager.GetString("__SYS_2826", resourceCulture);
            }
        }
        
        public static string __SYS_2827 {
            get {
                return ResourceManager.GetString("__SYS_2827", resourceCulture);
            }
        }
        
        public static string __SYS_2828 {
            get {
                return ResourceManager.GetString("__SYS_2828", resourceCulture);
            }
        }
        
        public static string __SYS_2829 {
            get {
                return ResourceManager.GetString("__SYS_2829", resourceCulture);
            }
        }
        
        /// <summary>
        /// The class is public and the properties are public static, so code outside this
        /// namespace, and any assembly referencing this one, can read __SYS_2830 through
        /// AppResources.
        /// </summary>
        public static string __SYS_2830 {
            get {
                return ResourceManager.GetString("__SYS_2830", resourceCulture);
            }
        }
        
        public static string __SYS_2831 {
            get {
                return ResourceManager.GetString("__SYS_2831", resourceCulture);
            }
        }
        
        public static string __SYS_2832 {
            get {
                return ResourceManager.GetString("__SYS_2832", resourceCulture);
            }
        }
        
        public static string __SYS_2833 {
            get {
                return ResourceManager.GetString("__SYS_2833", resourceCulture);
            }
        }
        
        public static string __SYS_2834 {
            get {
                return ResourceManager.GetString("__SYS_2834", resourceCulture);
            }
        }
        
        public static string __SYS_2835 {
            get {
                return ResourceManager.GetString("__SYS_2835", resourceCulture);
            }
        }
        
        public static string __SYS_2836 {
            get {
                return ResourceManager.GetString("__SYS_2836", resourceCulture);
            }
        }
        
        public static string __SYS_2837 {
            get {
                return ResourceManager.GetString("__SYS_2837", resourceCulture);
            }
        }
        
        public static string __SYS_2838 {
            get {
                return ResourceManager.GetString("__SYS_2838", resourceCulture);
            }
        }
        
        public static string __SYS_2839 {
            get {
                return ResourceManager.GetString("__SYS_2839", resourceCulture);
            }
        }
        
        public static string __SYS_2840 {
            get {
                return ResourceManager.GetString("__SYS_2840", resourceCulture);
            }
        }
        
        public static string __SYS_2841 {
            get {
                return ResourceManager.GetString("__SYS_2841", resourceCulture);
            }
        }
        
        /// <summary>
        /// Only the key literal ties __SYS_2842 to its entry. Copying a neighbouring getter without
        /// updating the literal would make it return that neighbour's text with no warning.
        /// </summary>
        public static string __SYS_2842 {
            get {
                return ResourceManager.GetString("__SYS_2842", resourceCulture);
            }
        }
        
        public static string __SYS_2843 {
            get {
                return ResourceManager.GetString("__SYS_2843", resourceCulture);
            }
        }
        
        public static string __SYS_2844 {
            get {
                return ResourceManager.GetString("__SYS_2844", resourceCulture);
            }
        }
        
        public static string __SYS_2845 {
            get {
                return ResourceManager.GetString("__SYS_2845", resourceCulture);
            }
        }
        
        public static string __SYS_2846 {
            get {
                return ResourceManager.GetString("__SYS_2846", resourceCulture);
            }
        }
        
        public static string __SYS_2847 {
            get {
                return ResourceManager.GetString("__SYS_2847", resourceCulture);
            }
        }
        
        public static string __SYS_2848 {
            get {
                return ResourceManager.GetString("__SYS_2848", resourceCulture);
            }
        }
        
        public static string __SYS_2849 {
            get {
                return ResourceManager.GetString("__SYS_2849", resourceCulture);
            }
        }
        
        public static string __SYS_2850 {
            get {
                return ResourceManager.GetString("__SYS_2850", resourceCulture);
            }
        }
        
        public static string __SYS_2851 {
            get {
                return ResourceManager.GetString("__SYS_2851", resourceCulture);
            }
        }
        
        public static string __SYS_2852 {
            get {
                return ResourceManager.GetString("__SYS_2852", resourceCulture);
            }
        }
        
        public static string __SYS_2853 {
            get {
                return ResourceManager.GetString("__SYS_2853", resourceCulture);
            }
        }
        
        public static string __SYS_2854 {
            get {
                return ResourceManager.GetString("__SYS_2854", resourceCulture);
            }
        }
        
        public static string __SYS_2855 {
            get {
                // The same-named rule applies here: "__SYS_2855" must match the resource entry's
                // name exactly as written for the lookup to find it.
                return ResourceManager.GetString("__SYS_2855", resourceCulture);
            }
        }
        
        public static string __SYS_2856 {
            get {
                return ResourceManager.GetString("__SYS_2856", resourceCulture);
            }
        }
        
        public static string __SYS_2857 {
            get {
                return ResourceManager.GetString("__SYS_2857", resourceCulture);
            }
        }
        
        public static string __SYS_2858 {
            get {
                return ResourceManager.GetString("__SYS_2858", resourceCulture);
            }
        }
        
        public static string __SYS_2859 {
            get {
                return ResourceManager.GetString("__SYS_2859", resourceCulture);
            }
        }
        
        public static string __SYS_2860 {
            get {
                return ResourceManager.GetString("__SYS_2860", resourceCulture);
            }
        }
        
        public static string __SYS_2861 {
            get {
                return ResourceManager.GetString("__SYS_2861", resourceCulture);
            }
        }
        
        public static string __SYS_2862 {
            get {
                return ResourceManager.GetString("__SYS_2862", resourceCulture);
            }
        }
        
        public static string __SYS_2863 {
            get {
                return ResourceManager.GetString("__SYS_2863", resourceCulture);
            }
        }
        
        public static string __SYS_2864 {
            get {
                return ResourceManager.GetString("__SYS_2864", resourceCulture);
            }
        }
        
        public static string __SYS_2865 {
            get {
                return ResourceManager.GetString("__SYS_2865", resourceCulture);
            }
        }
        
        public static string __SYS_2866 {
            get {
                return ResourceManager.GetString("__SYS_2866", resourceCulture);
            }
        }
        
        public static string __SYS_2867 {
            get {
                return ResourceManager.GetString("__SYS_2867", resourceCulture);
            }
        }
        
        /// <summary>
        /// The return type is string; GetString either returns the entry's string or null. The
        /// property performs no conversion and no default substitution of its own.
        /// </summary>
        public static string __SYS_2868 {
            get {
                return ResourceManager.GetString("__SYS_2868", resourceCulture);
            }
        }
        
        public static string __SYS_2869 {
            get {
                return ResourceManager.GetString("__SYS_2869", resourceCulture);
            }
        }
        
        public static string __SYS_2870 {
            get {
                return ResourceManager.GetString("__SYS_2870", resourceCulture);
            }
        }
        
        public static string __SYS_2871 {
            get {
                return ResourceManager.GetString("__SYS_2871", resourceCulture);
            }
        }
        
        public static string __SYS_2872 {
            get {
                return ResourceManager.GetString("__SYS_2872", resourceCulture);
            }
        }
        
        public static string __SYS_2873 {
            get {
                return ResourceManager.GetString("__SYS_2873", resourceCulture);
            }
        }
        
        public static string __SYS_2874 {
            get {
                return ResourceManager.GetString("__SYS_2874", resourceCulture);
            }
        }
        
        public static string __SYS_2875 {
            get {
                return ResourceManager.GetString("__SYS_2875", resourceCulture);
            }
        }
        
        public static string __SYS_2876 {
            get {
                return ResourceManager.GetString("__SYS_2876", resourceCulture);
            }
        }
        
        public static string __SYS_2877 {
            get {
                return ResourceManager.GetString("__SYS_2877", resourceCulture);
            }
        }
        
        public static string __SYS_2878 {
            get {
                return ResourceManager.GetString("__SYS_2878", resourceCulture);
            }
        }
        
        public static string __SYS_2879 {
            get {
                return ResourceManager.GetString("__SYS_2879", resourceCulture);
            }
        }
        
        public static string __SYS_2880 {
            get {
                return ResourceManager.GetString("__SYS_2880", resourceCulture);
            }
        }
        
        public static string __SYS_2881 {
            get {
                // Worked example of fallback: if only the neutral resources define "__SYS_2881"
                // and resourceCulture is de-DE, both the de-DE and de lookups miss, and the
                // neutral value is returned.
                return ResourceManager.GetString("__SYS_2881", resourceCulture);
            }
        }
        
        public static string __SYS_2882 {
            get {
                return ResourceManager.GetString("__SYS_2882", resourceCulture);
            }
        }
        
        public static string __SYS_2883 {
            get {
                return ResourceManager.GetString("__SYS_2883", resourceCulture);
            }
        }
        
        public static string __SYS_2884 {
            get {
                return ResourceManager.GetString("__SYS_2884", resourceCulture);
            }
        }
        
        public static string __SYS_2885 {
            get {
                return ResourceManager.GetString("__SYS_2885", resourceCulture);
            }
        }
        
        public static string __SYS_2886 {
            get {
                return ResourceManager.GetString("__SYS_2886", resourceCulture);
            }
        }
        
        public static string __SYS_2887 {
            get {
                return ResourceManager.GetString("__SYS_2887", resourceCulture);
            }
        }
        
        public static string __SYS_2888 {
            get {
                return ResourceManager.GetString("__SYS_2888", resourceCulture);
            }
        }
        
        public static string __SYS_2889 {
            get {
                return ResourceManager.GetString("__SYS_2889", resourceCulture);
            }
        }
        
        public static string __SYS_2890 {
            get {
                return ResourceManager.GetString("__SYS_2890", resourceCulture);
            }
        }
        
        public static string __SYS_2891 {
            get {
                return ResourceManager.GetString("__SYS_2891", resourceCulture);
            }
        }
        
        public static string __SYS_2892 {
            get {
                return ResourceManager.GetString("__SYS_2892", resourceCulture);
            }
        }
        
        public static string __SYS_2893 {
            get {
                return ResourceManager.GetString("__SYS_2893", resourceCulture);
            }
        }
        
        public static string __SYS_2894 {
            get {
                return ResourceManager.GetString("__SYS_2894", resourceCulture);
            }
        }
        
        public static string __SYS_2895 {
            get {
                return ResourceManager.GetString("__SYS_2895", resourceCulture);
            }
        }
        
        public static string __SYS_2896 {
            get {
                return ResourceManager.GetString("__SYS_2896", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because every property shares resourceCulture, switching culture once updates what
        /// __SYS_2897 and all its siblings return on their next read. No per-property refresh is
        /// needed.
        /// </summary>
        public static string __SYS_2897 {
            get {
                return ResourceManager.GetString("__SYS_2897", resourceCulture);
            }
        }
        
        public static string __SYS_2898 {
            get {
                return ResourceManager.GetString("__SYS_2898", resourceCulture);
            }
        }
        
        public static string __SYS_2899 {
            get {
                return ResourceManager.GetString("__SYS_2899", resourceCulture);
            }
        }
        
        public static string __SYS_2900 {
            get {
                return ResourceManager.GetString("__SYS_2900", resourceCulture);
            }
        }
        
        public static string __SYS_2901 {
            get {
                return ResourceManager.GetString("__SYS_2901", resourceCulture);
            }
        }
        
        public static string __SYS_2902 {
            get {
                return ResourceManager.GetString("__SYS_2902", resourceCulture);
            }
        }
        
        public static string __SYS_2903 {
            get {
                return ResourceManager.GetString("__SYS_2903", resourceCulture);
            }
        }
        
        public static string __SYS_2904 {
            get {
                return ResourceManager.GetString("__SYS_2904", resourceCulture);
            }
        }
        
        public static string __SYS_2905 {
            get {
                return ResourceManager.GetString("__SYS_2905", resourceCulture);
            }
        }
        
        public static string __SYS_2906 {
            get {
                return ResourceManager.GetString("__SYS_2906", resourceCulture);
            }
        }
        
        public static string __SYS_2907 {
            get {
                return ResourceManager.GetString("__SYS_2907", resourceCulture);
            }
        }
        
        public static string __SYS_2908 {
            get {
                return ResourceManager.GetString("__SYS_2908", resourceCulture);
            }
        }
        
        public static string __SYS_2909 {
            get {
                return ResourceManager.GetString("__SYS_2909", resourceCulture);
            }
        }
        
        public static string __SYS_2910 {
            get {
                return ResourceManager.GetString("__SYS_2910", resourceCulture);
            }
        }
        
        public static string __SYS_2911 {
            get {
                return ResourceManager.GetString("__SYS_2911", resourceCulture);
            }
        }
        
        public static string __SYS_2912 {
            get {
                return ResourceManager.GetString("__SYS_2912", resourceCulture);
            }
        }
        
        public static string __SYS_2913 {
            get {
                return ResourceManager.GetString("__SYS_2913", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because the getters run independently, a lookup failure in __SYS_2914 affects only reads
        /// of this property. Other properties keep resolving their own keys.
        /// </summary>
        public static string __SYS_2914 {
            get {
                return ResourceManager.GetString("__SYS_2914", resourceCulture);
            }
        }
        
        public static string __SYS_2915 {
            get {
                return ResourceManager.GetString("__SYS_2915", resourceCulture);
            }
        }
        
        public static string __SYS_2916 {
            get {
                return ResourceManager.GetString("__SYS_2916", resourceCulture);
            }
        }
        
        public static string __SYS_2917 {
            get {
                return ResourceManager.GetString("__SYS_2917", resourceCulture);
            }
        }
        
        public static string __SYS_2918 {
            get {
                return ResourceManager.GetString("__SYS_2918", resourceCulture);
            }
        }
        
        public static string __SYS_2919 {
            get {
                return ResourceManager.GetString("__SYS_2919", resourceCulture);
            }
        }
        
        public static string __SYS_2920 {
            get {
                return ResourceManager.GetString("__SYS_2920", resourceCulture);
            }
        }
        
        public static string __SYS_2921 {
            get {
                return ResourceManager.GetString("__SYS_2921", resourceCulture);
            }
        }
        
        public static string __SYS_2922 {
            get {
                return ResourceManager.GetString("__SYS_2922", resourceCulture);
            }
        }
        
        public static string __SYS_2923 {
            get {
                return ResourceManager.GetString("__SYS_2923", resourceCulture);
            }
        }
        
        public static string __SYS_2924 {
            get {
                return ResourceManager.GetString("__SYS_2924", resourceCulture);
            }
        }
        
        public static string __SYS_2925 {
            get {
                return ResourceManager.GetString("__SYS_2925", resourceCulture);
            }
        }
        
        public static string __SYS_2926 {
            get {
                return ResourceManager.GetString("__SYS_2926", resourceCulture);
            }
        }
        
        public static string __SYS_2927 {
            get {
                return ResourceManager.GetString("__SYS_2927", resourceCulture);
            }
        }
        
        public static string __SYS_2928 {
            get {
                return ResourceManager.GetString("__SYS_2928", resourceCulture);
            }
        }
        
        public static string __SYS_2929 {
            get {
                return ResourceManager.GetString("__SYS_2929", resourceCulture);
            }
        }
        
        public static string __SYS_2930 {
            get {
                return ResourceManager.GetString("__SYS_2930", resourceCulture);
            }
        }
        
        /// <summary>
        /// A resource entry added under "__SYS_2931" for one culture but not the neutral resources
        /// resolves only for that culture and its child cultures. Every other culture gets null.
        /// </summary>
        public static string __SYS_2931 {
            get {
                return ResourceManager.GetString("__SYS_2931", resourceCulture);
            }
        }
        
        public static string __SYS_2932 {
            get {
                return ResourceManager.GetString("__SYS_2932", resourceCulture);
            }
        }
        
        public static string __SYS_2933 {
            get {
                return ResourceManager.GetString("__SYS_2933", resourceCulture);
            }
        }
        
        public static string __SYS_2934 {
            get {
                return ResourceManager.GetString("__SYS_2934", resourceCulture);
            }
        }
        
        public static string __SYS_2935 {
            get {
                return ResourceManager.GetString("__SYS_2935", resourceCulture);
            }
        }
        
        public static string __SYS_2936 {
            get {
                return ResourceManager.GetString("__SYS_2936", resourceCulture);
            }
        }
        
        public static string __SYS_2937 {
            get {
                return ResourceManager.GetString("__SYS_2937", resourceCulture);
            }
        }
        
        public static string __SYS_2938 {
            get {
                return ResourceManager.GetString("__SYS_2938", resourceCulture);
            }
        }
        
        public static string __SYS_2939 {
            get {
                return ResourceManager.GetString("__SYS_2939", resourceCulture);
            }
        }
        
        public static string __SYS_2940 {
            get {
                return ResourceManager.GetString("__SYS_2940", resourceCulture);
            }
        }
        
        public static string __SYS_2941 {
            get {
                return ResourceManager.GetString("__SYS_2941", resourceCulture);
            }
        }
        
        public static string __SYS_2942 {
            get {
                return ResourceManager.GetString("__SYS_2942", resourceCulture);
            }
        }
        
        public static string __SYS_2943 {
            get {
                return ResourceManager.GetString("__SYS_2943", resourceCulture);
            }
        }
        
        public static string __SYS_2944 {
            get {
                return ResourceManager.GetString("__SYS_2944", resourceCulture);
            }
        }
        
        public static string __SYS_2945 {
            get {
                return ResourceManager.GetString("__SYS_2945", resourceCulture);
            }
        }
        
        public static string __SYS_2946 {
            get {
                return ResourceManager.GetString("__SYS_2946", resourceCulture);
            }
        }
        
        /// <summary>
        /// __SYS_2947 is the 227th property (2947 − 2721 = 226 from zero). Its getter follows the
        /// same key-equals-name pattern as the rest of the block.
        /// </summary>
        public static string __SYS_2947 {
            get {
                return ResourceManager.GetString("__SYS_2947", resourceCulture);
            }
        }
        
        public static string __SYS_2948 {
            get {
                return ResourceManager.GetString("__SYS_2948", resourceCulture);
            }
        }
        
        public static string __SYS_2949 {
            get {
                return ResourceManager.GetString("__SYS_2949", resourceCulture);
            }
        }
        
        public static string __SYS_2950 {
            get {
                return ResourceManager.GetString("__SYS_2950", resourceCulture);
            }
        }
        
        public static string __SYS_2951 {
            get {
                return ResourceManager.GetString("__SYS_2951", resourceCulture);
            }
        }
        
        public static string __SYS_2952 {
            get {
                return ResourceManager.GetString("__SYS_2952", resourceCulture);
            }
        }
        
        public static string __SYS_2953 {
            get {
                return ResourceManager.GetString("__SYS_2953", resourceCulture);
            }
        }
        
        public static string __SYS_2954 {
            get {
                return ResourceManager.GetString("__SYS_2954", resourceCulture);
            }
        }
        
        public static string __SYS_2955 {
            get {
                return ResourceManager.GetString("__SYS_2955", resourceCulture);
            }
        }
        
        public static string __SYS_2956 {
            get {
                return ResourceManager.GetString("__SYS_2956", resourceCulture);
            }
        }
        
        public static string __SYS_2957 {
            get {
                return ResourceManager.GetString("__SYS_2957", resourceCulture);
            }
        }
        
        public static string __SYS_2958 {
            get {
                return ResourceManager.GetString("__SYS_2958", resourceCulture);
            }
        }
        
        /// <summary>
        /// Because there is no setter, tests and callers cannot substitute text here. Overriding
        /// the output requires a different resource entry or a different resourceCulture.
        /// </summary>
        public static string __SYS_2959 {
            get {
                return ResourceManager.GetString("__SYS_2959", resourceCulture);
            }
        }
        
        public static string __SYS_2960 {
            get {
                return ResourceManager.GetString("__SYS_2960", resourceCulture);
            }
        }
        
        public static string __SYS_2961 {
            get {
                return ResourceManager.GetString("__SYS_2961", resourceCulture);
            }
        }
        
        public static string __SYS_2962 {
            get {
                return ResourceManager.GetString("__SYS_2962", resourceCulture);
            }
        }
        
        public static string __SYS_2963 {
            get {
                return ResourceManager.GetString("__SYS_2963", resourceCulture);
            }
        }
        
        public static string __SYS_2964 {
            get {
                return ResourceManager.GetString("__SYS_2964", resourceCulture);
            }
        }
        
        public static string __SYS_2965 {
            get {
                return ResourceManager.GetString("__SYS_2965", resourceCulture);
            }
        }
        
        public static string __SYS_2966 {
            get {
                return ResourceManager.GetString("__SYS_2966", resourceCulture);
            }
        }
        
        public static string __SYS_2967 {
            get {
                return ResourceManager.GetString("__SYS_2967", resourceCulture);
            }
        }
        
        /// <summary>
        /// __SYS_2968 closes the block: 2968 − 2721 + 1 = 248 properties. A string added after it
        /// would use key 2969 and needs both this getter pattern and a matching resource entry.
        /// </summary>
        public static string __SYS_2968 {
            get {
                return ResourceManager.GetString("__SYS_2968", resourceCulture);
            }
        }
    }
}
