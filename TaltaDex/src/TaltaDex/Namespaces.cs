// Namespaces that the files name with using only.
namespace SK { class Names { } }
namespace TaltaDex.Enums { class Names { } }
namespace TaltaDex.Notifications { class Names { } }
namespace TaltaDex.Notifications.Android { class Names { } }
