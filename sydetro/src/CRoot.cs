namespace sydetro {

    /// <summary>
    /// sydetro.ColorCrt(winform) 등 이 클래스를 상속받아야 sydetro 객체로 인정
    /// </summary>
    public abstract class CRoot {
        /// <summary>
        /// Defaults to Win unless a derived class assigns another value.
        /// </summary>
        public Type.CLASSTYPE ClassType = Type.CLASSTYPE.Win;

    }
}
