public class BoardCard : CardObject
{
}
