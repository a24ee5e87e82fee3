// Namespaces that the project names with using only.
namespace Android.Telephony { class Names { } }
namespace Android.Locations { class Names { } }
namespace Android.Hardware { class Names { } }
namespace Android.Animation { class Names { } }
namespace Android.Gestures { class Names { } }
namespace Android.Views.InputMethods { class Names { } }
namespace Org.Json { class Names { } }
namespace Android.Text { class Names { } }
namespace Android.Support.V7.App { class Names { } }
namespace Android.Support.V4.Content { class Names { } }
