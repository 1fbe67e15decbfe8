public struct pint
{
}
