// Stand-in for the maker's wait form texts (TagsBindingForms.NewWaitForm).
namespace TagsBindingForms
{
    public static class NewWaitForm
    {
        public static string WaitFormCaption => "Пожалуйста, подождите";
        public static string WaitFormDescription_InitializeProgram => "Инициализация программы...";
        public static string WaitFormDescription_LoadData => "Загрузка данных...";
    }
}
