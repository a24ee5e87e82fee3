// Namespaces that the project names with using only.
namespace Android.Telephony { class Names { } }
namespace Android.Locations { class Names { } }
namespace Android.Hardware { class Names { } }
namespace Android.Animation { class Names { } }
namespace Android.Gestures { class Names { } }
namespace Android.Views.InputMethods { class Names { } }
namespace Org.Json { class Names { } }
