namespace WelsaRia
{
}
