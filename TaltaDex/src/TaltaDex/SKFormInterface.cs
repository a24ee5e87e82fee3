/*
 * Form state holding a bean item, a validity flag and a command string, copyable from another
 * form.
 */
namespace TaltaDex
{
    public interface SKFormInterface
    {
        void copyValue(SKFormInterface copy);
        SKBeanInterface getItem();
        void setItem(SKBeanInterface item);
        bool isFormValid();
        void setFormValid(bool formValid);
        string getCommand();
        void setCommand(string command);
    }
}
