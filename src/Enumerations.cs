/*
 * Declares four enumerations: public action, view mode and column kinds, plus an internal scroll
 * movement with None as its default.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;

namespace ElleLix.Visualization.Controls
{
  public enum ActionType
  {
    None,
    ShowContent,
    Delegate
  }

  public enum ViewMode
  {
    Tile,
    Detail
  }

  public enum ColumnType
  {
    Text,
    Image
  }

  enum ScrollMovement
  {
    None,
    Left,
    Right,
    Top,
    Bottom
  }

}
