// The Android screens' part, as a console: starts the app (App.Init<DroidApp>(), then the Splash
// page), shows each page's view model and takes typed lines (also piped from a file):
//   go KEY [param] | set Property value | do CommandName [param] | show | back | keen | wifi on|off | quit
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Input;
using GarvaVia;
using GarvaVia.TALLABEX.Droid;
using GarvaVia.ViewModel;
using Keen.Core;

Console.OutputEncoding = Encoding.UTF8;
var looper = new MainLooper();
DroidApp app = null;
var shown = new Dictionary<string, string>();
object shownViewModel = null;
int keenShown = 0;

looper.Run(() =>
{
    app = App.Init<DroidApp>();
    app.Dialogs.Answer = AnswerDialog;
    app.Login.Credentials = () => (Ask("username"), Ask("password"));
    app.Navigator.PageChanged += (sender, e) => Console.WriteLine("-> " + e.Key + (e.Parameter == null ? "" : " (" + e.Parameter + ")"));
    app.Navigator.ExternalAppOpened += url => Console.WriteLine("[external app] " + url);
    app.Navigator.NavigateTo(ViewModelLocator.SplashKey);
});
Show();

while (true)
{
    string line = Ask(null);
    if (line == null || line.Trim() == "quit")
    {
        break;
    }
    string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0)
    {
        continue;
    }
    object viewModel = app.Navigator.CurrentViewModel;
    try
    {
        switch (words[0])
        {
            case "go": looper.Run(() => app.Navigator.NavigateTo(words[1], words.Length > 2 ? Parse(words[2], typeof(object)) : null)); break;
            case "back": looper.Run(() => app.Navigator.GoBack()); break;
            case "set": looper.Run(() => Set(viewModel, words[1], words.Length > 2 ? words[2] : null)); break;
            case "do": looper.Run(() => Do(viewModel, words[1], words.Length > 2 ? words[2] : null)); break;
            case "show": shownViewModel = null; break;
            case "keen": PrintKeen(); continue;
            case "wifi": app.Network.IsWifiConnected = words.Length > 1 && words[1] == "on"; continue;
            default: Console.WriteLine("go KEY [param] | set Property value | do CommandName [param] | show | back | keen | wifi on|off | quit"); continue;
        }
    }
    catch (Exception ex)
    {
        Console.WriteLine("error: " + (ex is TargetInvocationException ? ex.InnerException : ex).Message);
    }
    Show();
}

// Prints the page on top (an object-valued member one line per value): all of it when the page
// changed, else the lines that changed.
void Show()
{
    object viewModel = app.Navigator.CurrentViewModel;
    bool samePage = viewModel == shownViewModel;
    if (!samePage)
    {
        shown.Clear();
        shownViewModel = viewModel;
        Console.WriteLine("== " + app.Navigator.CurrentPageKey + " (" + viewModel?.GetType().Name + ")");
    }
    if (viewModel == null)
    {
        return;
    }
    var commands = new List<string>();
    var lines = new List<(string Name, string Text)>();
    foreach (MemberInfo member in Members(viewModel.GetType()))
    {
        object value = Value(member, viewModel);
        if (value is ICommand)
        {
            commands.Add(member.Name);
        }
        else if (IsSimple(value) || value is IEnumerable)
        {
            lines.Add((member.Name, Format(value, 0)));
        }
        else if (!IsService(value))
        {
            foreach (MemberInfo inner in Members(value.GetType()))
            {
                object innerValue = Value(inner, value);
                if (!(innerValue is ICommand) && !IsService(innerValue))
                {
                    lines.Add((member.Name + "." + inner.Name, Format(innerValue, 1)));
                }
            }
        }
    }
    foreach (var (name, text) in lines)
    {
        if (!shown.TryGetValue(name, out string before) || before != text)
        {
            Console.WriteLine("  " + name + " = " + text);
            shown[name] = text;
        }
    }
    if (!samePage)
    {
        Console.WriteLine("  commands: " + string.Join(", ", commands));
    }
}

// Collections print as their count and first item; objects as their values, a few levels deep.
string Format(object value, int depth)
{
    switch (value)
    {
        case null: return "null";
        case string text: return text;
        case IEnumerable items:
            var list = items.Cast<object>().ToList();
            return "[" + list.Count + "]" + (list.Count > 0 ? " first: " + Format(list[0], depth + 1) : "");
    }
    if (IsSimple(value) || depth > 3)
    {
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }
    var parts = new List<string>();
    foreach (MemberInfo member in Members(value.GetType()))
    {
        object inner = Value(member, value);
        if (inner != null && !(inner is ICommand) && !IsService(inner) && !(inner is string text && text.Length == 0))
        {
            parts.Add(member.Name + "=" + Format(inner, depth + 1));
        }
    }
    return "{ " + string.Join(", ", parts) + " }";
}

bool IsSimple(object value)
{
    return value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum
        || value is decimal || value is DateTime || value is TimeSpan || value is Guid;
}

// Public properties and fields, without MVVM Light's own, BaseViewModel's services and indexers.
IEnumerable<MemberInfo> Members(Type type)
{
    return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
        .Where(p => p.GetIndexParameters().Length == 0 && p.CanRead && p.DeclaringType != typeof(BaseViewModel)
            && p.DeclaringType.Assembly != typeof(GalaSoft.MvvmLight.ObservableObject).Assembly)
        .Cast<MemberInfo>()
        .Concat(type.GetFields(BindingFlags.Public | BindingFlags.Instance));
}

// A getter that throws shows its exception's name.
object Value(MemberInfo member, object target)
{
    try
    {
        return member is PropertyInfo property ? property.GetValue(target) : ((FieldInfo)member).GetValue(target);
    }
    catch (Exception ex)
    {
        return "(" + (ex.InnerException ?? ex).GetType().Name + ")";
    }
}

// The platform services and the theme the view models hold are not shown.
bool IsService(object value)
{
    return value != null && (value.GetType().Assembly == typeof(DroidApp).Assembly || value is Delegate);
}

// "Rows.2.Property" sets the property of the third row of the page's Rows, as a field in that row does.
void Set(object viewModel, string name, string text)
{
    string[] path = name.Split('.');
    viewModel = Walk(viewModel, path.Take(path.Length - 1));
    PropertyInfo property = viewModel.GetType().GetProperty(path[path.Length - 1]);
    property.SetValue(viewModel, Parse(text, property.PropertyType));
}

// Follows a path of property names and row indexes ("Rows", "2") from target.
object Walk(object target, IEnumerable<string> path)
{
    foreach (string part in path)
    {
        target = int.TryParse(part, out int row) ? ((IList)target)[row] : target.GetType().GetProperty(part).GetValue(target);
    }
    return target;
}

// A command by its property name, else a public method taking at most one argument; "Rows.2.Command"
// runs the command of the third row of the page's Rows, as a button in that row does.
void Do(object viewModel, string name, string text)
{
    string[] path = name.Split('.');
    viewModel = Walk(viewModel, path.Take(path.Length - 1));
    name = path[path.Length - 1];
    if (viewModel.GetType().GetProperty(name)?.GetValue(viewModel) is ICommand command)
    {
        Type argument = command.GetType().IsGenericType ? command.GetType().GetGenericArguments()[0] : typeof(object);
        object parameter = Parse(text, argument);
        if (!command.CanExecute(parameter))
        {
            Console.WriteLine("(" + name + " can't run now)");
            return;
        }
        command.Execute(parameter);
        return;
    }
    MethodInfo method = viewModel.GetType().GetMethods().FirstOrDefault(m => m.Name == name && m.GetParameters().Length == (text == null ? 0 : 1));
    if (method == null)
    {
        Console.WriteLine("(no command or method " + name + ")");
        return;
    }
    method.Invoke(viewModel, text == null ? null : new[] { Parse(text, method.GetParameters()[0].ParameterType) });
}

// A typed word as the type asked for; for an untyped parameter "true"/"false" become bools.
object Parse(string text, Type type)
{
    Type target = Nullable.GetUnderlyingType(type) ?? type;
    if (text == null)
    {
        return target.IsValueType ? Activator.CreateInstance(target) : null;
    }
    if (target == typeof(object))
    {
        return bool.TryParse(text, out bool flag) ? flag : text;
    }
    if (target.IsEnum)
    {
        return Enum.Parse(target, text, true);
    }
    // A menu button's (text, url), as a menu screen hands it: typed as the text, a space, the url.
    if (target == typeof(Tuple<string, string>))
    {
        int space = text.LastIndexOf(' ');
        return Tuple.Create(text.Substring(0, Math.Max(space, 0)), text.Substring(space + 1));
    }
    // A row view model typed as its list and index ("Rows.2"), as a view hands the row it shows.
    if (!typeof(IConvertible).IsAssignableFrom(target) && text.Contains('.'))
    {
        return Walk(app.Navigator.CurrentViewModel, text.Split('.'));
    }
    return Convert.ChangeType(text, target, CultureInfo.InvariantCulture);
}

// A dialog with one button needs no answer; with more, the number of the button typed.
int AnswerDialog(string title, string message, string[] buttons)
{
    Console.WriteLine("[dialog] " + title + ": " + message);
    for (int i = 0; i < buttons.Length; i++)
    {
        Console.WriteLine("  " + (i + 1) + ") " + buttons[i]);
    }
    if (buttons.Length < 2)
    {
        return 0;
    }
    return int.TryParse(Ask("button"), out int number) && number >= 1 && number <= buttons.Length ? number - 1 : 0;
}

string Ask(string prompt)
{
    Console.Write((prompt == null ? "" : prompt + ": ") + (prompt == null ? "> " : ""));
    string line = Console.ReadLine();
    if (Console.IsInputRedirected)
    {
        Console.WriteLine(line);
    }
    return line;
}

// The events stubs/Keen recorded since the last "keen".
void PrintKeen()
{
    lock (KeenClient.Events)
    {
        foreach (KeenEvent keenEvent in KeenClient.Events.Skip(keenShown))
        {
            Console.WriteLine(keenEvent);
        }
        keenShown = KeenClient.Events.Count;
    }
}
