namespace Records
{
   /// <summary>
   /// Holds one double and fourteen strings behind paired get and set methods. Each setter
   /// overwrites its field without checks, so the matching getter returns exactly the last value
   /// stored, null included.
   /// </summary>
   internal class UserPreferences:App.Domain.RecordBase
   {
      /// <summary>
      /// Returns 0.0 until SetAmount is called, because amount has no initializer.
      /// </summary>
      internal double GetAmount()
      {
         return amount;
      }
      /// <summary>
      /// Any double is kept as given, including NaN, infinities and negative values.
      /// </summary>
      internal void SetAmount(double value)
      {
         amount=value;
      }
      /// <summary>
      /// Before SetText1 runs, this returns whatever the field initializer got from
      /// a.ColumnNames.EmptyValue() when the instance was built.
      /// </summary>
      internal string GetText1()
      {
         return text1;
      }
      /// <summary>
      /// Passing null replaces the initial value, and GetText1 then returns null. The same holds
      /// for every text slot.
      /// </summary>
      internal void SetText1(string value)
      {
         text1=value;
      }
      /// <summary>
      /// Text2 to Text14 work like Text1: each getter reads only its own field and each setter
      /// writes only that field, so the slots never affect one another.
      /// </summary>
      internal string GetText2()
      {
         return text2;
      }
      internal void SetText2(string value)
      {
         text2=value;
      }
      internal string GetText3()
      {
         return text3;
      }
      internal void SetText3(string value)
      {
         text3=value;
      }
      internal string GetText4()
      {
         return text4;
      }
      internal void SetText4(string value)
      {
         text4=value;
      }
      internal string GetText5()
      {
         return text5;
      }
      internal void SetText5(string value)
      {
         text5=value;
      }
      internal string GetText6()
      {
         return text6;
      }
      internal void SetText6(string value)
      {
         text6=value;
      }
      internal string GetText7()
      {
         return text7;
      }
      internal void SetText7(string value)
      {
         text7=value;
      }
      internal string GetText8()
      {
         return text8;
      }
      internal void SetText8(string value)
      {
         text8=value;
      }
      internal string GetText9()
      {
         return text9;
      }
      internal void SetText9(string value)
      {
         text9=value;
      }
      internal string GetText10()
      {
         return text10;
      }
      internal void SetText10(string value)
      {
         text10=value;
      }
      internal string GetText11()
      {
         return text11;
      }
      internal void SetText11(string value)
      {
         text11=value;
      }
      internal string GetText12()
      {
         return text12;
      }
      internal void SetText12(string value)
      {
         text12=value;
      }
      internal string GetText13()
      {
         return text13;
      }
      internal void SetText13(string value)
      {
         text13=value;
      }
      internal string GetText14()
      {
         return text14;
      }
      internal void SetText14(string value)
      {
         text14=value;
      }
      /// <summary>
      /// With no initializer, each new instance starts with an amount of 0.0.
      /// </summary>
      private double amount;
      /// <summary>
      /// Field initializers run for each new instance before any constructor body, so every text
      /// slot starts with the result of its own EmptyValue call rather than null.
      /// </summary>
      private string text1 = a.ColumnNames.EmptyValue();
      private string text2 = a.ColumnNames.EmptyValue();
      private string text3 = a.ColumnNames.EmptyValue();
      private string text4 = a.ColumnNames.EmptyValue();
      private string text5 = a.ColumnNames.EmptyValue();
      private string text6 = a.ColumnNames.EmptyValue();
      private string text7 = a.ColumnNames.EmptyValue();
      private string text8 = a.ColumnNames.EmptyValue();
      private string text9 = a.ColumnNames.EmptyValue();
      private string text10 = a.ColumnNames.EmptyValue();
      private string text11 = a.ColumnNames.EmptyValue();
      private string text12 = a.ColumnNames.EmptyValue();
      private string text13 = a.ColumnNames.EmptyValue();
      /// <summary>
      /// Text14 is the last slot, so adding a slot needs both a field here and its own get and set
      /// pair above.
      /// </summary>
      private string text14 = a.ColumnNames.EmptyValue();
   }
}
