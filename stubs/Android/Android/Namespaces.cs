// Namespaces that the project names with using only.
namespace Android.Telephony { class Names { } }
namespace Android.Locations { class Names { } }
namespace Android.Graphics.Drawables { class Names { } }
namespace Android.Net { class Names { } }
namespace Android.Hardware { class Names { } }
namespace Android.Text { class Names { } }
namespace Android.Animation { class Names { } }
