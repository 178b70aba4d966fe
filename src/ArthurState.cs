public enum ArthurState
{
	Walking
}
