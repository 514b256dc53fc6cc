$(function () {
    $('.project-tree').each(function () {
        var $tree = $(this);
        $.get('/api/ics/project-management/projects/project-info', { sysNo: $tree.data('sysNo'), maxResultCount: 1000 }, function (result) {
            $.fn.zTree.init($tree, {
                callback: {
                    onClick: function (e, treeId, node) {
                        $tree.trigger('projectSelected', [node.record]);
                    }
                }
            }, result.items.map(function (project) {
                return { name: project.name, record: project };
            }));
        });
    });
});
