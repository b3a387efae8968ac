// Stand-in for the Android head's activity: starts Forms and the app, runs the commands, prints the current page.
using System.ComponentModel;
using System.Text;
using Ixtedex.SyveNix.Gun.Pages.BaseViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Ixtedex.SyveNix.Gun.Host
{
    public static class AndroidHost
    {
        static Task background = Task.CompletedTask;
        static bool started;

        /// <summary>
        /// Starts the main thread and Forms once, then a new App on it, and prints its page.
        /// </summary>
        public static void Start()
        {
            if (!started)
            {
                started = true;
                var platform = new PlatformServices();
                Device.PlatformServices = platform;
                DependencyService.RegisterSingleton<ISystemResourcesProvider>(platform);
                new Thread(MainThread.Run) { IsBackground = true }.Start();
            }
            MainThread.InvokeOnMainThreadAsync(() =>
            {
                var app = new App();
                app.PropertyChanged += OnAppPropertyChanged;
                OnAppPropertyChanged(app, new PropertyChangedEventArgs(nameof(Application.MainPage)));
            }).Wait();
            WaitAndPrint();
        }

        /// <summary>
        /// Runs one command on the main thread and prints the page once the app is idle again.
        /// </summary>
        public static void Run(string command)
        {
            string[] words = command.Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1] : "";
            MainThread.BeginInvokeOnMainThread(() =>
            {
                switch (words[0])
                {
                    case "menu": Menu(argument); break;
                    case "tap": Tap(argument); break;
                    case "type": Type(argument); break;
                    case "pick": Pick(argument); break;
                    case "scan": ScanManager.Read(argument); break;
                    case "back": Application.Current.MainPage.SendBackButtonPressed(); break;
                    default: Console.WriteLine($"unknown command: {command}"); break;
                }
            });
            WaitAndPrint();
        }

        /// <summary>
        /// Work of the device's own that the app waits for.
        /// </summary>
        public static void Track(Task task) => background = Task.WhenAll(background, task);

        static Shell Shell => (Shell)Application.Current.MainPage;

        static Page CurrentPage
        {
            get
            {
                ShellSection section = Shell.CurrentItem.CurrentItem;
                return section.Stack.Count > 1 ? section.Stack[section.Stack.Count - 1] : ((IShellContentController)section.CurrentItem).Page;
            }
        }

        /// <summary>
        /// Like the renderer, creates the page of the shell's current content after each navigation.
        /// </summary>
        static void OnAppPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Application.MainPage)) return;
            Shell shell = Shell;
            void CreateCurrentPage() => ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
            shell.PropertyChanged += (_, args) =>
            {
                if (args.PropertyName == nameof(Shell.CurrentState)) CreateCurrentPage();
            };
            CreateCurrentPage();
        }

        static void Menu(string title)
        {
            Element item = ((IShellController)Shell).GenerateFlyoutGrouping().SelectMany(group => group)
                .FirstOrDefault(element => (element as BaseShellItem)?.Title == title || (element as MenuItem)?.Text == title);
            if (item == null) Console.WriteLine($"no menu item {title}");
            else ((IShellController)Shell).OnFlyoutItemSelected(item);
        }

        static void Tap(string argument)
        {
            string[] words = argument.Split(' ');
            int item = 0;
            string text = words.Length > 1 && int.TryParse(words[^1], out item) ? string.Join(" ", words[..^1]) : argument;
            Button button = Views().Where(view => view.Item == item).Select(view => view.View).OfType<Button>()
                .FirstOrDefault(b => b.Text == text && b.IsEnabled);
            if (button == null) Console.WriteLine($"no enabled button {argument}");
            else ((IButtonController)button).SendClicked();
        }

        static void Type(string argument)
        {
            string[] words = argument.Split(' ', 2);
            Views().Select(view => view.View).OfType<Entry>().ElementAt(int.Parse(words[0]) - 1).Text = words.Length > 1 ? words[1] : "";
        }

        static void Pick(string text)
        {
            Picker picker = Views().Select(view => view.View).OfType<Picker>().First();
            picker.SelectedIndex = picker.Items.IndexOf(text);
        }

        /// <summary>
        /// The visible views of the current page in order, with the number of the list item that holds them (0 for none).
        /// </summary>
        public static IEnumerable<(View View, int Item)> Views() => Views(((ContentPage)CurrentPage).Content, 0);

        static IEnumerable<(View View, int Item)> Views(View view, int item)
        {
            if (view == null || !view.IsVisible) yield break;
            if (view is Layout layout)
            {
                foreach (View child in ((ILayoutController)layout).Children.OfType<View>())
                    foreach (var visible in Views(child, item)) yield return visible;
                yield break;
            }
            yield return (view, item);
            if (view is CollectionView list && list.ItemsSource != null)
            {
                int number = 0;
                foreach (object data in list.ItemsSource)
                {
                    // Builds a fresh view for every item on each call, unlike CollectionView on
                    // Android, which creates item views only as they scroll into sight and reuses
                    // them.
                    var itemView = (View)list.ItemTemplate.CreateContent();
                    itemView.BindingContext = data;
                    foreach (var visible in Views(itemView, ++number)) yield return visible;
                }
            }
        }

        static void WaitAndPrint()
        {
            WaitUntilIdle();
            Console.Write(MainThread.InvokeOnMainThreadAsync(Print).Result);
        }

        /// <summary>
        /// Idle: for a while, no work for the main thread or the pool, no device work and no busy page.
        /// </summary>
        static void WaitUntilIdle()
        {
            for (int quiet = 0; quiet < 5;)
            {
                Thread.Sleep(40);
                bool idle = MainThread.IsIdle && ThreadPool.PendingWorkItemCount == 0 && background.IsCompleted
                    && (CurrentPage?.BindingContext as ViewModelBase)?.IsBusy != true;
                quiet = idle ? quiet + 1 : 0;
            }
        }

        static string Print()
        {
            var page = new StringBuilder($"== {CurrentPage.Title} ==\n");
            int entries = 0, item = 0;
            foreach ((View view, int number) in Views())
            {
                if (number != item && (item = number) > 0) page.Append($"{item}.\n");
                string indent = number > 0 ? "  " : "";
                string line = view switch
                {
                    Label label => label.Text,
                    Entry entry => $"entry {++entries}: " + (string.IsNullOrEmpty(entry.Text) ? $"({entry.Placeholder})" : entry.IsPassword ? new string('*', entry.Text.Length) : entry.Text),
                    Picker picker => "picker: " + (picker.SelectedIndex >= 0 ? picker.Items[picker.SelectedIndex] : $"({picker.Title})"),
                    Button button => $"[{button.Text}]" + (button.IsEnabled ? "" : " (disabled)"),
                    CollectionView list => list.ItemsSource?.GetEnumerator().MoveNext() == true ? null : $"({list.EmptyView})",
                    _ => null
                };
                if (!string.IsNullOrEmpty(line)) page.Append(indent + line + "\n");
            }
            return page.ToString();
        }
    }
}
