using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AsDim.Tests
{
    /// <summary>
    /// Test helper: reaches a form's private controls and handlers by name and clicks ribbon items the way
    /// their button does.
    /// </summary>
    public static class FormKit
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object o, string name)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
                if (t.GetField(name, Any | BindingFlags.DeclaredOnly) is FieldInfo f) return (T)f.GetValue(o);
            throw new MissingFieldException(o.GetType().Name, name);
        }

        public static object Call(object o, string method, params object[] args)
        {
            for (var t = o.GetType(); t != null; t = t.BaseType)
                foreach (var m in t.GetMethods(Any | BindingFlags.DeclaredOnly).Where(m => m.Name == method && m.GetParameters().Length == args.Length))
                    return m.Invoke(o, args);
            throw new MissingMethodException(o.GetType().Name, method);
        }

        /// <summary>A ribbon ButtonItem clicked (its OnClick, which a click on its button calls).</summary>
        public static void Click(DevComponents.DotNetBar.BaseItem item) => Call(item, "OnClick", EventArgs.Empty);

        /// <summary>Runs the test on MainForm (behind the licence, constructed directly) on a fresh database, in the given edition.</summary>
        public static void WithMainForm(AsDimVersionMode mode, Action<MainForm> test)
        {
            AsDimVersionMode before = Utils.CurrentVersionMode;
            Utils.CurrentVersionMode = mode;
            try
            {
                using (new TestDatabase())
                using (var main = new MainForm())
                {
                    main.Show();
                    Application.DoEvents();
                    test(main);
                }
            }
            finally { Utils.CurrentVersionMode = before; }
        }

        /// <summary>Changes the calculation form's tab as a click on it does: the inputs left are validated first.</summary>
        public static void SelectTab(Berechnung.AddEditBerechnung f, string item)
        {
            f.ValidateChildren();
            Field<DevComponents.DotNetBar.SuperTabControl>(f, "tabControl").SelectedTab = Field<DevComponents.DotNetBar.SuperTabItem>(f, item);
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in Controls(c)) yield return d;
            }
        }
    }
}
