/*
 * Pulls localized strings from the embedded FENDARIA.Resources.Resources set and writes them onto
 * a form, its controls and their tool-strip items. SetLanguage changes the shared culture that
 * later GetString calls use, so it must run before ApplyLanguageToForm for the new language to
 * appear. Any lookup that fails returns the key in square brackets, and callers compare against
 * that to keep existing text.
 */
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using System.Threading;

public static class LanguageManager
{
    private static ResourceManager _resourceManager;
    private static CultureInfo _currentCulture;

    static LanguageManager()
    {
        _resourceManager = new ResourceManager("FENDARIA.Resources.Resources", System.Reflection.Assembly.GetExecutingAssembly());
        _currentCulture = CultureInfo.CurrentCulture; // 默认为系统语言
    }

    /// <summary>
    /// 获取指定键的字符串资源（根据当前语言）
    /// </summary>
    public static string GetString(string name)
    {
        try
        {
            // A missing key yields null and a missing resource set throws; both become the
            // bracketed key, e.g. GetString("Foo") returns "[Foo]".
            return _resourceManager.GetString(name, _currentCulture) ?? $"[{name}]";
        }
        catch (MissingManifestResourceException)
        {
            return $"[{name}]";
        }
    }

    /// <summary>
    /// 设置当前语言
    /// </summary>
    public static void SetLanguage(string languageCode)
    {
        try
        {
            _currentCulture = new CultureInfo(languageCode);
            CultureInfo.DefaultThreadCurrentUICulture = _currentCulture;
            Thread.CurrentThread.CurrentCulture = _currentCulture;
            Thread.CurrentThread.CurrentUICulture = _currentCulture;
            Application.CurrentCulture = _currentCulture;
        }
        catch
        {
            // An invalid code only switches lookups to the invariant culture; thread and
            // application cultures are not reset here.
            _currentCulture = CultureInfo.InvariantCulture;
        }
    }

    /// <summary>
    /// 应用语言到窗体
    /// </summary>
    public static void ApplyLanguageToForm(Form form)
    {
        string titleKey = form.Name + "_Title";
        string title = GetString(titleKey);
        if (title != $"[{titleKey}]")
        {
            form.Text = title;
        }

        // 递归处理控件
        UpdateControlText(form);
    }

    private static void UpdateControlText(Control control)
    {
        // TextBox 和 ComboBox 的文本由代码逻辑控制，不能被语言覆盖
        // DataGridView 的列标题也不能被语言覆盖
        if (control is TextBox || control is ComboBox || control is DataGridView)
        {
            return;
        }

        // For a button btnOk on form MainForm the key is MainForm_btnOk_Text; the form itself has
        // no parent, so its key starts with a bare underscore.
        string key = control.Parent?.Name + "_" + control.Name + "_Text";
        string text = GetString(key);
        if (text != $"[{key}]")
        {
            control.Text = text;
        }

        if (control is MenuStrip menu)
        {
            UpdateMenuItemsText(menu.Items);
        }
        else if (control is StatusStrip status)
        {
            UpdateMenuItemsText(status.Items);
        }

        // 处理子控件
        foreach (Control child in control.Controls)
        {
            UpdateControlText(child);
        }
    }

    private static void UpdateMenuItemsText(ToolStripItemCollection items)
    {
        foreach (ToolStripItem item in items)
        {
            // Items placed directly on a strip have no OwnerItem, so their key begins with an
            // underscore; drop-down items are keyed by their parent item's name.
            string key = item.OwnerItem?.Name + "_" + item.Name + "_Text";
            string text = GetString(key);
            if (text != $"[{key}]")
            {
                item.Text = text;
            }

            if (item is ToolStripMenuItem menuItem && menuItem.HasDropDownItems)
            {
                UpdateMenuItemsText(menuItem.DropDownItems);
            }
        }
    }
}
