using Xamarin.Forms.Xaml;

// Every XAML file of this assembly is compiled (XamlC), also those whose class has no [XamlCompilation].
[assembly: XamlCompilation(XamlCompilationOptions.Compile)]
