var projectManagement = projectManagement || {};

// Fills a list page's table from its API with the page's SysNo, its filter and the picked parent,
// and opens its create and edit modals. A page that needs a parent sets list.parent before New.
projectManagement.list = function (options) {
    var $table = $(options.table);
    var createModal = new abp.ModalManager(options.pages + '/CreateModal');
    var editModal = new abp.ModalManager(options.pages + '/EditModal');
    var list = { parent: {} };

    list.load = function () {
        var query = $.extend({ sysNo: $('#SysNo').val(), maxResultCount: 1000 }, list.parent);
        $('#FilterForm [name^="Filter."]').each(function () {
            query[this.name.substring('Filter.'.length)] = this.value;
        });
        $.get(options.api, query, function (result) {
            $table.find('tbody').empty().append(result.items.map(function (item) {
                var $edit = $('<button type="button" class="btn btn-outline-primary btn-sm"></button>')
                    .text($table.data('editText'))
                    .on('click', function () { editModal.open({ id: item.id }); });
                return $('<tr></tr>').append($('<td></td>').append($edit), $table.find('th[data-field]').map(function () {
                    return $('<td></td>').text(item[$(this).data('field')] || '')[0];
                }).get());
            }));
        });
    };

    $('#FilterForm').on('submit', function (e) {
        e.preventDefault();
        list.load();
    });
    $(options.newButton).on('click', function () {
        if ($(this).data('pickFirstText') && $.isEmptyObject(list.parent)) {
            alert($(this).data('pickFirstText'));
            return;
        }
        createModal.open($.extend({ sysNo: $('#SysNo').val() }, list.parent));
    });
    createModal.onResult(list.load);
    editModal.onResult(list.load);
    list.load();
    return list;
};
