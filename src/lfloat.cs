public struct lfloat
{
}
