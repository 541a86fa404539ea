namespace CaesarsPalaceBJ {
    /// <summary>
    /// The table's state as UpdateStatus reads it from the screen.
    /// </summary>
    public enum FieldStatus {
        Unknown,
        Shuffle,
        Bet,
        Game,
        Split
    }
}
